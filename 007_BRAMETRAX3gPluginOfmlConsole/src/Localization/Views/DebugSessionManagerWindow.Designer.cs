namespace BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DebugSessionManagerWindow {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DebugSessionManagerWindow() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddKnownDebugSetting {
            get {
                return ResourceManager.GetString("AddKnownDebugSetting", resourceCulture);
            }
        }
        
        internal static string ClassesToDebug {
            get {
                return ResourceManager.GetString("ClassesToDebug", resourceCulture);
            }
        }
        
        internal static string ClassMode {
            get {
                return ResourceManager.GetString("ClassMode", resourceCulture);
            }
        }
        
        internal static string CopySetting {
            get {
                return ResourceManager.GetString("CopySetting", resourceCulture);
            }
        }
        
        internal static string CreateNewSetting {
            get {
                return ResourceManager.GetString("CreateNewSetting", resourceCulture);
            }
        }
        
        internal static string DebugAllClasses {
            get {
                return ResourceManager.GetString("DebugAllClasses", resourceCulture);
            }
        }
        
        internal static string DebugDepth {
            get {
                return ResourceManager.GetString("DebugDepth", resourceCulture);
            }
        }
        
        internal static string DebugModes {
            get {
                return ResourceManager.GetString("DebugModes", resourceCulture);
            }
        }
        
        internal static string DebugSessionInProgress {
            get {
                return ResourceManager.GetString("DebugSessionInProgress", resourceCulture);
            }
        }
        
        internal static string DebugSpecifiedClassesOnly {
            get {
                return ResourceManager.GetString("DebugSpecifiedClassesOnly", resourceCulture);
            }
        }
        
        internal static string DeleteSetting {
            get {
                return ResourceManager.GetString("DeleteSetting", resourceCulture);
            }
        }
        
        internal static string DetailLevel {
            get {
                return ResourceManager.GetString("DetailLevel", resourceCulture);
            }
        }
        
        internal static string DetailLevelInfo {
            get {
                return ResourceManager.GetString("DetailLevelInfo", resourceCulture);
            }
        }
        
        internal static string DetectedCollisions {
            get {
                return ResourceManager.GetString("DetectedCollisions", resourceCulture);
            }
        }
        
        internal static string ExcludeSpecifiedClasses {
            get {
                return ResourceManager.GetString("ExcludeSpecifiedClasses", resourceCulture);
            }
        }
        
        internal static string ExplicitWarnings {
            get {
                return ResourceManager.GetString("ExplicitWarnings", resourceCulture);
            }
        }
        
        internal static string ExportSettingsToFile {
            get {
                return ResourceManager.GetString("ExportSettingsToFile", resourceCulture);
            }
        }
        
        internal static string FunctionTrace {
            get {
                return ResourceManager.GetString("FunctionTrace", resourceCulture);
            }
        }
        
        internal static string FunctionTraceUtility {
            get {
                return ResourceManager.GetString("FunctionTraceUtility", resourceCulture);
            }
        }
        
        internal static string FurtherInformations {
            get {
                return ResourceManager.GetString("FurtherInformations", resourceCulture);
            }
        }
        
        internal static string ImportSettingsFromFile {
            get {
                return ResourceManager.GetString("ImportSettingsFromFile", resourceCulture);
            }
        }
        
        internal static string LabelAsQuickSetting {
            get {
                return ResourceManager.GetString("LabelAsQuickSetting", resourceCulture);
            }
        }
        
        internal static string NoDebugSessionInProgress {
            get {
                return ResourceManager.GetString("NoDebugSessionInProgress", resourceCulture);
            }
        }
        
        internal static string oiTableErrors {
            get {
                return ResourceManager.GetString("oiTableErrors", resourceCulture);
            }
        }
        
        internal static string QuickSetting {
            get {
                return ResourceManager.GetString("QuickSetting", resourceCulture);
            }
        }
        
        internal static string RenameSetting {
            get {
                return ResourceManager.GetString("RenameSetting", resourceCulture);
            }
        }
        
        internal static string SemanticErrors {
            get {
                return ResourceManager.GetString("SemanticErrors", resourceCulture);
            }
        }
        
        internal static string StartDebugSession {
            get {
                return ResourceManager.GetString("StartDebugSession", resourceCulture);
            }
        }
        
        internal static string StartNewLogFile {
            get {
                return ResourceManager.GetString("StartNewLogFile", resourceCulture);
            }
        }
        
        internal static string StartNewLogFileInsteadOfAppendingLogsToFile {
            get {
                return ResourceManager.GetString("StartNewLogFileInsteadOfAppendingLogsToFile", resourceCulture);
            }
        }
        
        internal static string TimestampFromFunction {
            get {
                return ResourceManager.GetString("TimestampFromFunction", resourceCulture);
            }
        }
        
        internal static string TimeUsedByFunction {
            get {
                return ResourceManager.GetString("TimeUsedByFunction", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string TraceLeveInfo {
            get {
                return ResourceManager.GetString("TraceLeveInfo", resourceCulture);
            }
        }
        
        internal static string TraceLevel {
            get {
                return ResourceManager.GetString("TraceLevel", resourceCulture);
            }
        }
        
        internal static string Warnings {
            get {
                return ResourceManager.GetString("Warnings", resourceCulture);
            }
        }
    }
}
