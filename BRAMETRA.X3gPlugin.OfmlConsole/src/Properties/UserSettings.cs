using System.Collections.Specialized;
using System.Configuration;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Properties
{
    /// <summary>
    /// Per-user settings of the OFML console. The values live in the user.config of the host
    /// (LocalFileSettingsProvider); X3gFinalize and the settings managers write them with Save(),
    /// the next start reads them back.
    /// </summary>
    public sealed class UserSettings : ApplicationSettingsBase
    {
        #region Fields

        private static readonly UserSettings _Default = (UserSettings)Synchronized(new UserSettings());

        #endregion Fields

        #region Properties

        public static UserSettings Default => _Default;

        #endregion Properties

        #region > Saved Managers (XML of the IO classes, empty = use the defaults)

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Scopes
        {
            get => (string)this[nameof(Scopes)];
            set => this[nameof(Scopes)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DebugSettings
        {
            get => (string)this[nameof(DebugSettings)];
            set => this[nameof(DebugSettings)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Methods
        {
            get => (string)this[nameof(Methods)];
            set => this[nameof(Methods)] = value;
        }

        #endregion

        #region > OfmlConsole

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string OfmlConsole_ActivePlannerScopeToLog
        {
            get => (string)this[nameof(OfmlConsole_ActivePlannerScopeToLog)];
            set => this[nameof(OfmlConsole_ActivePlannerScopeToLog)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection OfmlConsole_CommandHistory
        {
            get => (StringCollection)this[nameof(OfmlConsole_CommandHistory)];
            set => this[nameof(OfmlConsole_CommandHistory)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int OfmlConsole_CommandHistorySize
        {
            get => (int)this[nameof(OfmlConsole_CommandHistorySize)];
            set => this[nameof(OfmlConsole_CommandHistorySize)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int OfmlConsole_LogOutputSize
        {
            get => (int)this[nameof(OfmlConsole_LogOutputSize)];
            set => this[nameof(OfmlConsole_LogOutputSize)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlConsole_UsePlannerAsNULLInstance
        {
            get => (bool)this[nameof(OfmlConsole_UsePlannerAsNULLInstance)];
            set => this[nameof(OfmlConsole_UsePlannerAsNULLInstance)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement
        {
            get => (bool)this[nameof(OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement)];
            set => this[nameof(OfmlConsole_ShowMethodsOnlyAvailableForOFMLElement)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlConsole_GroupMethods
        {
            get => (bool)this[nameof(OfmlConsole_GroupMethods)];
            set => this[nameof(OfmlConsole_GroupMethods)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlConsole_SortMethodsAscend
        {
            get => (bool)this[nameof(OfmlConsole_SortMethodsAscend)];
            set => this[nameof(OfmlConsole_SortMethodsAscend)] = value;
        }

        #endregion

        #region > ScopeManager

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ScopeManager_SortCompilationsAscend
        {
            get => (bool)this[nameof(ScopeManager_SortCompilationsAscend)];
            set => this[nameof(ScopeManager_SortCompilationsAscend)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ScopeManager_SortScopesAscend
        {
            get => (bool)this[nameof(ScopeManager_SortScopesAscend)];
            set => this[nameof(ScopeManager_SortScopesAscend)] = value;
        }

        #endregion

        #region > DebugSessionManager

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DebugSessionManager_QuickSetting
        {
            get => (string)this[nameof(DebugSessionManager_QuickSetting)];
            set => this[nameof(DebugSessionManager_QuickSetting)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DebugSessionManager_SortSettingsAscend
        {
            get => (bool)this[nameof(DebugSessionManager_SortSettingsAscend)];
            set => this[nameof(DebugSessionManager_SortSettingsAscend)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool DebugSessionManager_StartNewLogFile
        {
            get => (bool)this[nameof(DebugSessionManager_StartNewLogFile)];
            set => this[nameof(DebugSessionManager_StartNewLogFile)] = value;
        }

        #endregion

        #region > ObjectDetails

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ObjectDetails_AngleInputInDegrees
        {
            get => (bool)this[nameof(ObjectDetails_AngleInputInDegrees)];
            set => this[nameof(ObjectDetails_AngleInputInDegrees)] = value;
        }

        /// <summary>"DetailType=True;DetailType=False;...", empty = every detail stays open.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ObjectDetails_DetailsToStayOpen
        {
            get => (string)this[nameof(ObjectDetails_DetailsToStayOpen)];
            set => this[nameof(ObjectDetails_DetailsToStayOpen)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ObjectDetails_FormatOfmlVarCode
        {
            get => (bool)this[nameof(ObjectDetails_FormatOfmlVarCode)];
            set => this[nameof(ObjectDetails_FormatOfmlVarCode)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ObjectDetails_FormatVarCode
        {
            get => (bool)this[nameof(ObjectDetails_FormatVarCode)];
            set => this[nameof(ObjectDetails_FormatVarCode)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ObjectDetails_ShowInvisibleProperties
        {
            get => (bool)this[nameof(ObjectDetails_ShowInvisibleProperties)];
            set => this[nameof(ObjectDetails_ShowInvisibleProperties)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ObjectDetails_UpdateDetailsAutomatically
        {
            get => (bool)this[nameof(ObjectDetails_UpdateDetailsAutomatically)];
            set => this[nameof(ObjectDetails_UpdateDetailsAutomatically)] = value;
        }

        #endregion

        #region > OfmlTree

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_FilterClassName
        {
            get => (bool)this[nameof(OfmlTree_FilterClassName)];
            set => this[nameof(OfmlTree_FilterClassName)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_FilterElementName
        {
            get => (bool)this[nameof(OfmlTree_FilterElementName)];
            set => this[nameof(OfmlTree_FilterElementName)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_FilterIsCaseSensitive
        {
            get => (bool)this[nameof(OfmlTree_FilterIsCaseSensitive)];
            set => this[nameof(OfmlTree_FilterIsCaseSensitive)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfmlTree_FilterIsRegex
        {
            get => (bool)this[nameof(OfmlTree_FilterIsRegex)];
            set => this[nameof(OfmlTree_FilterIsRegex)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfmlTree_ShowBoundingBox
        {
            get => (bool)this[nameof(OfmlTree_ShowBoundingBox)];
            set => this[nameof(OfmlTree_ShowBoundingBox)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfmlTree_ShowCoordinateSystemOrigin
        {
            get => (bool)this[nameof(OfmlTree_ShowCoordinateSystemOrigin)];
            set => this[nameof(OfmlTree_ShowCoordinateSystemOrigin)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfmlTree_ShowFullElementName
        {
            get => (bool)this[nameof(OfmlTree_ShowFullElementName)];
            set => this[nameof(OfmlTree_ShowFullElementName)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_ShowOnlyElements
        {
            get => (bool)this[nameof(OfmlTree_ShowOnlyElements)];
            set => this[nameof(OfmlTree_ShowOnlyElements)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_SynchronizeNodeSelection
        {
            get => (bool)this[nameof(OfmlTree_SynchronizeNodeSelection)];
            set => this[nameof(OfmlTree_SynchronizeNodeSelection)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OfmlTree_UpdateTreeStructureAutomatically
        {
            get => (bool)this[nameof(OfmlTree_UpdateTreeStructureAutomatically)];
            set => this[nameof(OfmlTree_UpdateTreeStructureAutomatically)] = value;
        }

        #endregion
    }
}
