namespace BRAMETRA.X3gPlugin.OfmlConsole.Localization
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GSetup
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GSetup()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRAMETRA.X3gPlugin.OfmlConsole.Localization.GSetup", typeof(GSetup).Assembly);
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

        public static string ChildOrderRep_Name
        {
            get
            {
                return ResourceManager.GetString("ChildOrderRep_Name", resourceCulture);
            }
        }

        public static string ChildSubPos_Name
        {
            get
            {
                return ResourceManager.GetString("ChildSubPos_Name", resourceCulture);
            }
        }

        public static string CollCheck_Name
        {
            get
            {
                return ResourceManager.GetString("CollCheck_Name", resourceCulture);
            }
        }

        public static string DelChildrenAP_Name
        {
            get
            {
                return ResourceManager.GetString("DelChildrenAP_Name", resourceCulture);
            }
        }

        public static string DelChildrenPropsChange_Name
        {
            get
            {
                return ResourceManager.GetString("DelChildrenPropsChange_Name", resourceCulture);
            }
        }

        public static string Gen2DSymbol_Name
        {
            get
            {
                return ResourceManager.GetString("Gen2DSymbol_Name", resourceCulture);
            }
        }

        public static string HideFilterMsg_Name
        {
            get
            {
                return ResourceManager.GetString("HideFilterMsg_Name", resourceCulture);
            }
        }

        public static string HideOrderNo_Name
        {
            get
            {
                return ResourceManager.GetString("HideOrderNo_Name", resourceCulture);
            }
        }

        public static string HideSideBySideMsg_Name
        {
            get
            {
                return ResourceManager.GetString("HideSideBySideMsg_Name", resourceCulture);
            }
        }

        public static string InheritSelObj_Name
        {
            get
            {
                return ResourceManager.GetString("InheritSelObj_Name", resourceCulture);
            }
        }

        public static string InitTmpChild_Name
        {
            get
            {
                return ResourceManager.GetString("InitTmpChild_Name", resourceCulture);
            }
        }

        public static string NoInheritNA_Name
        {
            get
            {
                return ResourceManager.GetString("NoInheritNA_Name", resourceCulture);
            }
        }

        public static string NoInitCollCheck_Name
        {
            get
            {
                return ResourceManager.GetString("NoInitCollCheck_Name", resourceCulture);
            }
        }

        public static string NoMTOrderRep_Name
        {
            get
            {
                return ResourceManager.GetString("NoMTOrderRep_Name", resourceCulture);
            }
        }

        public static string PropClassNA_Name
        {
            get
            {
                return ResourceManager.GetString("PropClassNA_Name", resourceCulture);
            }
        }

        public static string UseStdAttPts_Name
        {
            get
            {
                return ResourceManager.GetString("UseStdAttPts_Name", resourceCulture);
            }
        }
    }
}
