namespace Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog.Properties {
    
    
    /// <summary>
    /// The dialog's images, read from Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap ARCCALC_SPEED_EXPLANATION {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ARCCALC_SPEED_EXPLANATION")));
            }
        }
        
        internal static global::System.Drawing.Bitmap ARW08DN {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ARW08DN")));
            }
        }
    }
}
