namespace BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DebugSessionManagerWindow {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DebugSessionManagerWindow() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views.DebugSessionManagerWindow", typeof(DebugSessionManagerWindow).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddKnownDebugSetting {
            get {
                return ResourceManager.GetString("AddKnownDebugSetting", resourceCulture);
            }
        }
        
        public static string ClassesToDebug {
            get {
                return ResourceManager.GetString("ClassesToDebug", resourceCulture);
            }
        }
        
        public static string ClassMode {
            get {
                return ResourceManager.GetString("ClassMode", resourceCulture);
            }
        }
        
        public static string CopySetting {
            get {
                return ResourceManager.GetString("CopySetting", resourceCulture);
            }
        }
        
        public static string CreateNewSetting {
            get {
                return ResourceManager.GetString("CreateNewSetting", resourceCulture);
            }
        }
        
        public static string DebugAllClasses {
            get {
                return ResourceManager.GetString("DebugAllClasses", resourceCulture);
            }
        }
        
        public static string DebugDepth {
            get {
                return ResourceManager.GetString("DebugDepth", resourceCulture);
            }
        }
        
        public static string DebugModes {
            get {
                return ResourceManager.GetString("DebugModes", resourceCulture);
            }
        }
        
        public static string DebugSessionInProgress {
            get {
                return ResourceManager.GetString("DebugSessionInProgress", resourceCulture);
            }
        }
        
        public static string DebugSpecifiedClassesOnly {
            get {
                return ResourceManager.GetString("DebugSpecifiedClassesOnly", resourceCulture);
            }
        }
        
        public static string DeleteSetting {
            get {
                return ResourceManager.GetString("DeleteSetting", resourceCulture);
            }
        }
        
        public static string DetailLevel {
            get {
                return ResourceManager.GetString("DetailLevel", resourceCulture);
            }
        }
        
        public static string DetailLevelInfo {
            get {
                return ResourceManager.GetString("DetailLevelInfo", resourceCulture);
            }
        }
        
        public static string DetectedCollisions {
            get {
                return ResourceManager.GetString("DetectedCollisions", resourceCulture);
            }
        }
        
        public static string ExcludeSpecifiedClasses {
            get {
                return ResourceManager.GetString("ExcludeSpecifiedClasses", resourceCulture);
            }
        }
        
        public static string ExplicitWarnings {
            get {
                return ResourceManager.GetString("ExplicitWarnings", resourceCulture);
            }
        }
        
        public static string ExportSettingsToFile {
            get {
                return ResourceManager.GetString("ExportSettingsToFile", resourceCulture);
            }
        }
        
        public static string FunctionTrace {
            get {
                return ResourceManager.GetString("FunctionTrace", resourceCulture);
            }
        }
        
        public static string FunctionTraceUtility {
            get {
                return ResourceManager.GetString("FunctionTraceUtility", resourceCulture);
            }
        }
        
        public static string FurtherInformations {
            get {
                return ResourceManager.GetString("FurtherInformations", resourceCulture);
            }
        }
        
        public static string ImportSettingsFromFile {
            get {
                return ResourceManager.GetString("ImportSettingsFromFile", resourceCulture);
            }
        }
        
        public static string LabelAsQuickSetting {
            get {
                return ResourceManager.GetString("LabelAsQuickSetting", resourceCulture);
            }
        }
        
        public static string NoDebugSessionInProgress {
            get {
                return ResourceManager.GetString("NoDebugSessionInProgress", resourceCulture);
            }
        }
        
        public static string oiTableErrors {
            get {
                return ResourceManager.GetString("oiTableErrors", resourceCulture);
            }
        }
        
        public static string QuickSetting {
            get {
                return ResourceManager.GetString("QuickSetting", resourceCulture);
            }
        }
        
        public static string RenameSetting {
            get {
                return ResourceManager.GetString("RenameSetting", resourceCulture);
            }
        }
        
        public static string SemanticErrors {
            get {
                return ResourceManager.GetString("SemanticErrors", resourceCulture);
            }
        }
        
        public static string StartDebugSession {
            get {
                return ResourceManager.GetString("StartDebugSession", resourceCulture);
            }
        }
        
        public static string StartNewLogFile {
            get {
                return ResourceManager.GetString("StartNewLogFile", resourceCulture);
            }
        }
        
        public static string StartNewLogFileInsteadOfAppendingLogsToFile {
            get {
                return ResourceManager.GetString("StartNewLogFileInsteadOfAppendingLogsToFile", resourceCulture);
            }
        }
        
        public static string TimestampFromFunction {
            get {
                return ResourceManager.GetString("TimestampFromFunction", resourceCulture);
            }
        }
        
        public static string TimeUsedByFunction {
            get {
                return ResourceManager.GetString("TimeUsedByFunction", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string TraceLeveInfo {
            get {
                return ResourceManager.GetString("TraceLeveInfo", resourceCulture);
            }
        }
        
        public static string TraceLevel {
            get {
                return ResourceManager.GetString("TraceLevel", resourceCulture);
            }
        }
        
        public static string Warnings {
            get {
                return ResourceManager.GetString("Warnings", resourceCulture);
            }
        }
    }
}
