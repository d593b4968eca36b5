//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx: the images the forms show. The images
// themselves are blank placeholders (blank.png).
//------------------------------------------------------------------------------
namespace CommandCenter.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CommandCenter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap add {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("add"))); }
        }

        internal static global::System.Drawing.Bitmap arrow_refresh {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_refresh"))); }
        }

        internal static global::System.Drawing.Bitmap chart_line_add {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("chart_line_add"))); }
        }

        internal static global::System.Drawing.Bitmap inchback {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("inchback"))); }
        }

        internal static global::System.Drawing.Bitmap inchfastfwd {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("inchfastfwd"))); }
        }

        internal static global::System.Drawing.Bitmap inchfwd {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("inchfwd"))); }
        }

        internal static global::System.Drawing.Bitmap list_add {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("list_add"))); }
        }

        internal static global::System.Drawing.Bitmap list_remove {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("list_remove"))); }
        }

        internal static global::System.Drawing.Bitmap play_blue16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("play_blue16"))); }
        }

        internal static global::System.Drawing.Bitmap reddot {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("reddot"))); }
        }

        internal static global::System.Drawing.Bitmap stop16 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop16"))); }
        }

        internal static global::System.Drawing.Bitmap subtract {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("subtract"))); }
        }

        internal static global::System.Drawing.Bitmap toolbarback {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("toolbarback"))); }
        }
    }
}
