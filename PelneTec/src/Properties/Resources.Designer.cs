namespace PelneTec.Properties {
    using System;
    
    
    /// <summary>
    /// The pictures of the forms' buttons, from Resources.resx (blank placeholders).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PelneTec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap @add {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add")));
            }
        }
        
        internal static System.Drawing.Bitmap @apply {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("apply")));
            }
        }
        
        internal static System.Drawing.Bitmap @cancel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel")));
            }
        }
        
        internal static System.Drawing.Bitmap @remove {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("remove")));
            }
        }
        
        internal static System.Drawing.Bitmap @trash {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("trash")));
            }
        }
        
        internal static System.Drawing.Bitmap @undo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("undo")));
            }
        }
    }
}
