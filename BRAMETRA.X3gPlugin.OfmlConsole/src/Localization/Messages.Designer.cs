namespace BRAMETRA.X3gPlugin.OfmlConsole.Localization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRAMETRA.X3gPlugin.OfmlConsole.Localization.Messages", typeof(Messages).Assembly);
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
        
        internal static string CannotExecuteCommandOnNullObject {
            get {
                return ResourceManager.GetString("CannotExecuteCommandOnNullObject", resourceCulture);
            }
        }
        
        internal static string CannotExecuteEmptyCommand {
            get {
                return ResourceManager.GetString("CannotExecuteEmptyCommand", resourceCulture);
            }
        }
        
        internal static string ClassNamesCannotContainSpaces {
            get {
                return ResourceManager.GetString("ClassNamesCannotContainSpaces", resourceCulture);
            }
        }
        
        internal static string ClearCommandsHistoryQuestion {
            get {
                return ResourceManager.GetString("ClearCommandsHistoryQuestion", resourceCulture);
            }
        }
        
        internal static string CouldNotDeleteExistingLogFileNewDataIsAppended {
            get {
                return ResourceManager.GetString("CouldNotDeleteExistingLogFileNewDataIsAppended", resourceCulture);
            }
        }
        
        internal static string CouldNotOpenLogFile {
            get {
                return ResourceManager.GetString("CouldNotOpenLogFile", resourceCulture);
            }
        }
        
        internal static string CouldNotOpenLogFileFolder {
            get {
                return ResourceManager.GetString("CouldNotOpenLogFileFolder", resourceCulture);
            }
        }
        
        internal static string CouldNotSaveDebugSettings {
            get {
                return ResourceManager.GetString("CouldNotSaveDebugSettings", resourceCulture);
            }
        }
        
        internal static string CouldNotSaveScopeSettings {
            get {
                return ResourceManager.GetString("CouldNotSaveScopeSettings", resourceCulture);
            }
        }
        
        internal static string CouldNotSelectElementInDrawing {
            get {
                return ResourceManager.GetString("CouldNotSelectElementInDrawing", resourceCulture);
            }
        }
        
        internal static string DebugSessionStartedSuccessfully {
            get {
                return ResourceManager.GetString("DebugSessionStartedSuccessfully", resourceCulture);
            }
        }
        
        internal static string DebugSessionStopped {
            get {
                return ResourceManager.GetString("DebugSessionStopped", resourceCulture);
            }
        }
        
        internal static string DebugSettingsExportedSuccessfully {
            get {
                return ResourceManager.GetString("DebugSettingsExportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string DebugSettingsExportError {
            get {
                return ResourceManager.GetString("DebugSettingsExportError", resourceCulture);
            }
        }
        
        internal static string DebugSettingsImportedSuccessfully {
            get {
                return ResourceManager.GetString("DebugSettingsImportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string DebugSettingsImportEmpty {
            get {
                return ResourceManager.GetString("DebugSettingsImportEmpty", resourceCulture);
            }
        }
        
        internal static string DebugSettingsImportError {
            get {
                return ResourceManager.GetString("DebugSettingsImportError", resourceCulture);
            }
        }
        
        internal static string DeleteMethod {
            get {
                return ResourceManager.GetString("DeleteMethod", resourceCulture);
            }
        }
        
        internal static string DeleteSetting {
            get {
                return ResourceManager.GetString("DeleteSetting", resourceCulture);
            }
        }
        
        internal static string DeleteTheMethodQuestion {
            get {
                return ResourceManager.GetString("DeleteTheMethodQuestion", resourceCulture);
            }
        }
        
        internal static string DeleteTheSettingQuestion {
            get {
                return ResourceManager.GetString("DeleteTheSettingQuestion", resourceCulture);
            }
        }
        
        internal static string ElementCannotBeSelectedActivateSelectability {
            get {
                return ResourceManager.GetString("ElementCannotBeSelectedActivateSelectability", resourceCulture);
            }
        }
        
        internal static string EnableSelectability {
            get {
                return ResourceManager.GetString("EnableSelectability", resourceCulture);
            }
        }
        
        internal static string ExportError {
            get {
                return ResourceManager.GetString("ExportError", resourceCulture);
            }
        }
        
        internal static string FailedToStartTheDebugSession {
            get {
                return ResourceManager.GetString("FailedToStartTheDebugSession", resourceCulture);
            }
        }
        
        internal static string FailedToStopTheDebugSession {
            get {
                return ResourceManager.GetString("FailedToStopTheDebugSession", resourceCulture);
            }
        }
        
        internal static string HelpMsg {
            get {
                return ResourceManager.GetString("HelpMsg", resourceCulture);
            }
        }
        
        internal static string ImportError {
            get {
                return ResourceManager.GetString("ImportError", resourceCulture);
            }
        }
        
        internal static string LicenseReceivedForPlugin {
            get {
                return ResourceManager.GetString("LicenseReceivedForPlugin", resourceCulture);
            }
        }
        
        internal static string LogfileNotAvailable {
            get {
                return ResourceManager.GetString("LogfileNotAvailable", resourceCulture);
            }
        }
        
        internal static string MethodsExportedSuccessfully {
            get {
                return ResourceManager.GetString("MethodsExportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string MethodsExportError {
            get {
                return ResourceManager.GetString("MethodsExportError", resourceCulture);
            }
        }
        
        internal static string MethodsImportedSuccessfully {
            get {
                return ResourceManager.GetString("MethodsImportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string MethodsImportEmpty {
            get {
                return ResourceManager.GetString("MethodsImportEmpty", resourceCulture);
            }
        }
        
        internal static string MethodsImportError {
            get {
                return ResourceManager.GetString("MethodsImportError", resourceCulture);
            }
        }
        
        internal static string MethodsLoadError {
            get {
                return ResourceManager.GetString("MethodsLoadError", resourceCulture);
            }
        }
        
        internal static string NameCannotBeEmpty {
            get {
                return ResourceManager.GetString("NameCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string NameIsAlreadyTaken {
            get {
                return ResourceManager.GetString("NameIsAlreadyTaken", resourceCulture);
            }
        }
        
        internal static string NoDebugQuicksetFoundOpenManager {
            get {
                return ResourceManager.GetString("NoDebugQuicksetFoundOpenManager", resourceCulture);
            }
        }
        
        internal static string NoLicenseFoundForPlugin {
            get {
                return ResourceManager.GetString("NoLicenseFoundForPlugin", resourceCulture);
            }
        }
        
        internal static string OpenDebugSessionManager {
            get {
                return ResourceManager.GetString("OpenDebugSessionManager", resourceCulture);
            }
        }
        
        internal static string PluginNotLicensedUsepConLogin {
            get {
                return ResourceManager.GetString("PluginNotLicensedUsepConLogin", resourceCulture);
            }
        }
        
        internal static string ScopeCannotBeEmpty {
            get {
                return ResourceManager.GetString("ScopeCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string ScopeIsAlreadyInList {
            get {
                return ResourceManager.GetString("ScopeIsAlreadyInList", resourceCulture);
            }
        }
        
        internal static string ScopesExportedSuccessfully {
            get {
                return ResourceManager.GetString("ScopesExportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ScopesExportError {
            get {
                return ResourceManager.GetString("ScopesExportError", resourceCulture);
            }
        }
        
        internal static string ScopesImportedSuccessfully {
            get {
                return ResourceManager.GetString("ScopesImportedSuccessfully", resourceCulture);
            }
        }
        
        internal static string ScopesImportEmpty {
            get {
                return ResourceManager.GetString("ScopesImportEmpty", resourceCulture);
            }
        }
        
        internal static string ScopesImportError {
            get {
                return ResourceManager.GetString("ScopesImportError", resourceCulture);
            }
        }
        
        internal static string SelectedElementCouldNotBeSetAsTargetElement {
            get {
                return ResourceManager.GetString("SelectedElementCouldNotBeSetAsTargetElement", resourceCulture);
            }
        }
        
        internal static string SelectedElementNotAvailableUpdateOfmlStructure {
            get {
                return ResourceManager.GetString("SelectedElementNotAvailableUpdateOfmlStructure", resourceCulture);
            }
        }
    }
}
