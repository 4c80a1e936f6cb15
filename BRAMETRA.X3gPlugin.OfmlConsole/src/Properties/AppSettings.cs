using System.Configuration;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Properties
{
    /// <summary>
    /// Fixed values of the OFML console (image provider, DevExpress theme, file dialogs). Read-only;
    /// a host .config may override them, otherwise the defaults below apply.
    /// </summary>
    public sealed class AppSettings : ApplicationSettingsBase
    {
        #region Fields

        private static readonly AppSettings _Default = (AppSettings)Synchronized(new AppSettings());

        #endregion Fields

        #region Properties

        public static AppSettings Default => _Default;

        #endregion Properties

        #region > Images

        [ApplicationScopedSetting]
        [DefaultSettingValue("OfmlConsole")]
        public string ImageProviderName => (string)this[nameof(ImageProviderName)];

        #endregion

        #region > Theme

        [ApplicationScopedSetting]
        [DefaultSettingValue("pConMetropolisLight")]
        public string Theme_pConMetropolisLight_Name => (string)this[nameof(Theme_pConMetropolisLight_Name)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("pCon Metropolis Light")]
        public string Theme_pConMetropolisLight_FullName => (string)this[nameof(Theme_pConMetropolisLight_FullName)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("DevExpress.Xpf.Themes.pConMetropolisLight")]
        public string Theme_pConMetropolisLight_AssemblyName => (string)this[nameof(Theme_pConMetropolisLight_AssemblyName)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("Metropolis")]
        public string Theme_Category => (string)this[nameof(Theme_Category)];

        #endregion

        #region > Import / Export

        [ApplicationScopedSetting]
        [DefaultSettingValue("XML files (*.xml)|*.xml|All files (*.*)|*.*")]
        public string FileDialogXMLFilter => (string)this[nameof(FileDialogXMLFilter)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("Scopes.xml")]
        public string ScopesIODefaultFileName => (string)this[nameof(ScopesIODefaultFileName)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("DebugSettings.xml")]
        public string DebugSettingsIODefaultFileName => (string)this[nameof(DebugSettingsIODefaultFileName)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("Methods.xml")]
        public string MethodsSignatureIODefaultFileName => (string)this[nameof(MethodsSignatureIODefaultFileName)];

        #endregion
    }
}
