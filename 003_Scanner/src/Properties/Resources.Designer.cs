namespace Scanner.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Scanner.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Scanner {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Scanner", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap DorneNia2k16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DorneNia2k16", resourceCulture)));
            }
        }
    }
}
