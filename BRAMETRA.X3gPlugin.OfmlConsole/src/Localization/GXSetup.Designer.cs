namespace BRAMETRA.X3gPlugin.OfmlConsole.Localization
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GXSetup
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GXSetup()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRAMETRA.X3gPlugin.OfmlConsole.Localization.GXSetup", typeof(GXSetup).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string CollCheckRotate_Name
        {
            get
            {
                return ResourceManager.GetString("CollCheckRotate_Name", resourceCulture);
            }
        }

        public static string CollCheckTranslate_Name
        {
            get
            {
                return ResourceManager.GetString("CollCheckTranslate_Name", resourceCulture);
            }
        }

        public static string Feedback3D_Name
        {
            get
            {
                return ResourceManager.GetString("Feedback3D_Name", resourceCulture);
            }
        }

        public static string NoCollCheckMC_Name
        {
            get
            {
                return ResourceManager.GetString("NoCollCheckMC_Name", resourceCulture);
            }
        }
    }
}
