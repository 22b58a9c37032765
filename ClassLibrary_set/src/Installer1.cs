using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;

namespace ClassLibrary_set
{
	/// <summary>
	/// Setup runs this installer's Commit only because of this attribute.
	/// </summary>
	[RunInstaller(true)]
	public class Installer1 : System.Configuration.Install.Installer
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Installer1()
		{
			// この呼び出しは、コンポーネント デザイナ サポートに必要です。
			InitializeComponent();

		}

		// Overrides the Commit() method in order to copy the html and image
		// files when the installation has completed.
		public override void Commit(System.Collections.IDictionary savedState)
		{
			// Call the base class's method to let the installer finalize
			// its process.
			base.Commit(savedState);
			try{
				//コピー先Path
				string dir_out = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ExampleVendor\\RoboAds";
				//コピー先Path文字列
				string dir_out_img = dir_out + "\\html";
				//ディレクトリ存在を確認し、なければコピー先ディレクトリと配下の"image"ディレクトリを作成する
				if (!Directory.Exists(Path.GetDirectoryName(dir_out_img + "\\image\\"))){
					// GetDirectoryName strips the trailing separator, and CreateDirectory builds
					// every missing level down to "html\image".
					Directory.CreateDirectory(Path.GetDirectoryName(dir_out_img + "\\image\\"));
				}
				//コピー元Path
				string dir_in_img = Context.Parameters["dir"] + "\\html\\";

				//コピー元htmlを検索(全ファイル)-->System.IO.Directory.GetFiles(検索パス,*.*で全ファイルを対象にする)
				string[] files_html = Directory.GetFiles(dir_in_img, "*.*");

				//全html検索です(コピー)-->inner
				foreach (string temp in files_html){
					// Replace maps each source path onto the target folder, so "dir\html\a.htm"
					// becomes "...\RoboAds\html\a.htm". This works only when the paths GetFiles
					// returns begin with dir_in_img exactly as built. Overwrite is allowed so a
					// reinstall replaces older pages.
					System.IO.File.Copy(temp, temp.Replace(dir_in_img,dir_out_img + "\\"), true);  // 上書きを許可します
				}

				//コピー元imageを検索(全ファイル)-->System.IO.Directory.GetFiles(検索パス,*.*で全ファイルを対象にする)
				dir_in_img += "image\\";
				// If the source image folder is missing, this throws. The html files already
				// copied stay in place.
				string[] files_img = Directory.GetFiles(dir_in_img, "*.*");

				//全img検索です(コピー)-->inner
				foreach (string temp in files_img){
					System.IO.File.Copy(temp, temp.Replace(dir_in_img,dir_out_img + "\\image\\"), true);  // 上書きを許可します
				}
			}catch(Exception my_err){
				// The error is shown but not rethrown, so a failed copy never makes Commit fail
				// the installation.
				MessageBox.Show("エラー:\n\n" + "----<詳細>----" + "\n" + my_err.Message, "ファイルコピーエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
