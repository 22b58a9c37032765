// Example of the Windows setup's part, which is not here: it hands Installer1 the program
// folder as /dir=... and runs Commit, which lays out the html folder that F_web reads.
// Usage: SetupExample.exe <program folder>
using System.Collections;
using System.Configuration.Install;
using ClassLibrary_set;

class Program
{
    static void Main(string[] args)
    {
        Installer1 installer = new Installer1();
        installer.Context = new InstallContext();
        installer.Context.Parameters["dir"] = args[0];
        installer.Commit(new Hashtable());
    }
}
