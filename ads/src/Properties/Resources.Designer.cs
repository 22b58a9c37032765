namespace ads.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ads.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap rget_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rget_1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap rget_2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rget_2")));
            }
        }
        
        internal static global::System.Drawing.Bitmap yget_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("yget_1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap yget_2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("yget_2")));
            }
        }
        
        internal static global::System.Drawing.Bitmap set_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("set_1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap set_2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("set_2")));
            }
        }
        
        internal static global::System.Drawing.Bitmap show_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("show_1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap show_2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("show_2")));
            }
        }
        
        internal static global::System.Drawing.Bitmap del_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("del_1")));
            }
        }
        
        internal static global::System.Drawing.Bitmap del_2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("del_2")));
            }
        }
        
        internal static global::System.Drawing.Bitmap search_01 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search_01")));
            }
        }
        
        internal static global::System.Drawing.Bitmap search_02 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("search_02")));
            }
        }
    }
}
