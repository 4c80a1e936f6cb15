/*
 * Plugin class derived from the X3g Plugin base: X3gInitialize builds the logger, localization,
 * image provider, theme, license manager, document space and cfapi configuration, then registers
 * the action keys and turns on instance-opening tracking. X3gAction checks the Main license
 * feature and dispatches a key to a dialog, a dockable window or a debug-session step;
 * X3gSetWindowContent fills a dockable window, chosen by name, with a new view and view model;
 * X3gEvent is turned into the ArticleInstanceSelectionChanged and ApplicationReady events.
 * X3gFinalize writes scopes, debug settings and methods back to user settings.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.Images;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using DefaultLogger = BRAMETRA.X3gPlugin.OfmlConsole.Logging.DefaultLogger;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using static BRAMETRA.X3gPlugin.OfmlConsole.Planner.Libs.CfApi;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Widgets;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using DevExpress.Xpf.Core;
using X3g.Plugin;
using BRAMETRA.Localization;
using BRAMETRA.Images;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using Window = X3g.Plugin.Window;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class OfmlConsole : Plugin, IModuleAndEventProvider
    {
        #region Members

        /// <summary>
        /// Action keys: each one must be registered in RegisterActions and handled in X3gAction,
        /// where an unlisted key only logs an error.
        /// </summary>
        private const string ShowScopeManagerActionCommand = "x3gplugin::ofmlconsole::action::ShowScopeManager";
        private const string ShowOfmlConsoleActionCommand = "x3gplugin::ofmlconsole::action::ShowOfmlConsole";
        private const string ShowOfmlObjectDetailsActionCommand = "x3gplugin::ofmlconsole::action::ShowOfmlObjectDetails";
        private const string ShowOfmlTreeActionCommand = "x3gplugin::ofmlconsole::action::ShowOfmlTree";
        private const string ShowDebugSessionManagerActionCommand = "x3gplugin::ofmlconsole::action::ShowDebugSessionManager";
        private const string OpenDebugSessionLogFileActionCommand = "x3gplugin::ofmlconsole::action::OpenDebugSessionLogFile";
        private const string OpenDebugSessionLogFileFolderActionCommand = "x3gplugin::ofmlconsole::action::OpenDebugSessionLogFileFolder";
        private const string StartQuickDebugSessionActionCommand = "x3gplugin::ofmlconsole::action::StartQuickDebugSession";
        /// <summary>
        /// Dockable window names shared by ShowDockableWindow, which looks a window up or creates
        /// it by name, and X3gSetWindowContent, which picks the content from that same name.
        /// </summary>
        public const string OfmlConsoleWindowName = "X3G_OFC_OfmlConsole";
        public const string OfmlObjectDetailsWindowName = "X3G_OFC_ObjectDetails";
        public const string OfmlTreeWindowName = "X3G_OFC_OfmlTree";

        #endregion
        #region Events

        public event EventHandler<ArticleInstanceSelectionChangedEventArgs> ArticleInstanceSelectionChanged;
        public event EventHandler ApplicationReady;

        #endregion
        #region Properties

        /// <summary>
        /// Static, so any code can read the folder handed to X3gInitialize; it stays null until
        /// that call.
        /// </summary>
        public static string PluginPath { get; private set; }

        #endregion
        #region Plugin API

        /// <summary>
        /// Public pass-throughs of the base class managers for code that holds this plugin as
        /// IModuleAndEventProvider.
        /// </summary>
        public IActionManager X3gActionsPublisher => X3gActions;
        public IAppManager X3gAppPublisher => X3gApp;
        public IArticleManager X3gArticlesPublisher => X3gArticles;
        public IUndoManager X3gUndoPublisher => X3gUndo;
        public IUtilities X3gUtilsPublisher => X3gUtils;
        public override void X3gAction(string actionKey, string arguments)
        {
            // Without the Main license feature every action returns here before dispatch, so no
            // key is even examined.
            if(License.CheckFeature(Licensing.LicenseFeature.Main, out _, true, true) == false)
                return;

            switch (actionKey)
            {
                case ShowScopeManagerActionCommand:
                    ShowScopeManager();
                    break;
                case ShowOfmlConsoleActionCommand:
                    ShowDockableWindow(OfmlConsoleWindowName);
                    break;
                case ShowOfmlObjectDetailsActionCommand:
                    ShowDockableWindow(OfmlObjectDetailsWindowName);
                    break;
                case ShowOfmlTreeActionCommand:
                    ShowDockableWindow(OfmlTreeWindowName);
                    break;
                case ShowDebugSessionManagerActionCommand:
                    ShowDebugSettingsManager();
                    break;
                case OpenDebugSessionLogFileActionCommand:
                    OpenDebugSessionLogFile();
                    break;
                case OpenDebugSessionLogFileFolderActionCommand:
                    OpenDebugSessionLogFileFolder();
                    break;
                case StartQuickDebugSessionActionCommand:
                    StartQuickDebugSession();
                    break;
                default:
                    // Error and Growl are combined, so the growl notifier, whose mask
                    // InitializeLogger sets to Growl, also picks up this message.
                    Logger.WriteMessage(new LogMessage("Cannot execute X3G-OFC action." + Environment.NewLine +
                                                       $"Unhandled action command: {Environment.NewLine}{actionKey}",
                                                       "Missing action handler"),
                                        LogLevel.Error | LogLevel.Growl);
                    break;
            }
        }

        /// <summary>
        /// Registers the same eight keys that X3gAction switches on; adding an action needs an
        /// entry in both places.
        /// </summary>
        private void RegisterActions()
        {
            X3gActions.RegisterAction(ShowScopeManagerActionCommand);
            X3gActions.RegisterAction(ShowOfmlConsoleActionCommand);
            X3gActions.RegisterAction(ShowOfmlObjectDetailsActionCommand);
            X3gActions.RegisterAction(ShowOfmlTreeActionCommand);
            X3gActions.RegisterAction(ShowDebugSessionManagerActionCommand);
            X3gActions.RegisterAction(OpenDebugSessionLogFileActionCommand);
            X3gActions.RegisterAction(OpenDebugSessionLogFileFolderActionCommand);
            X3gActions.RegisterAction(StartQuickDebugSessionActionCommand);
        }

        /// <summary>
        /// Reuses an existing window of that name or creates one; if creation also returns null,
        /// nothing is shown and no error is logged.
        /// </summary>
        private void ShowDockableWindow(string windowName)
        {
            var dockableWindow = Windows.GetWindow(windowName);
            dockableWindow ??= Windows.CreateDockableWindow(windowName);
            if (dockableWindow != null)
                dockableWindow.Visible = true;
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the scopes are saved afterwards however it
        /// was closed, including any edits the view model made.
        /// </summary>
        private void ShowScopeManager()
        {
            var scopeManagerWindow = new ScopeManagerWindow();
            var scopeManagerWindowViewModel = new ScopeManagerWindowViewModel(DocumentSpace.PlannerScopes, Logger);
            scopeManagerWindow.DataContext = scopeManagerWindowViewModel;
            scopeManagerWindow.SetPlannerWindowHndl(X3gApp.GetMainWindow().Handle);
            scopeManagerWindow.ShowDialog();
            DocumentSpace.PlannerScopes.SaveToUserSettings();
        }

        /// <summary>
        /// Same modal pattern as ShowScopeManager, for debug settings; the view model also gets
        /// Windows, and the settings are saved once the dialog closes.
        /// </summary>
        private void ShowDebugSettingsManager()
        {
            var debugSettingsManagerWindow = new DebugSessionManagerWindow();
            var debugSettingsManagerWindowViewModel = new DebugSessionManagerWindowViewModel(DocumentSpace.DebugSettings, Windows, Logger);
            debugSettingsManagerWindow.DataContext = debugSettingsManagerWindowViewModel;
            debugSettingsManagerWindow.SetPlannerWindowHndl(X3gApp.GetMainWindow().Handle);
            debugSettingsManagerWindow.ShowDialog();
            DocumentSpace.DebugSettings.SaveToUserSettings();
        }

        /// <summary>
        /// On failure the message gains a note when the log file is not available; the path goes
        /// only to the log, while the user sees the message in an error box.
        /// </summary>
        private void OpenDebugSessionLogFile()
        {
            var wasSuccessful = DebugSettingsManager.OpenDebugSessionLogFile(Logger);
            if (wasSuccessful == false)
            {
                var msg = Messages.CouldNotOpenLogFile;

                if (DebugSettingsManager.IsDebugSessionLogFileAvailable() == false)
                    msg += Environment.NewLine + Messages.LogfileNotAvailable;

                Logger.WriteMessage(msg, LogLevel.Error);
                Logger.WriteMessage($"Logfile: {DebugSettingsManager.LogFile}", LogLevel.Error);

                MessageBox.Show(msg, General.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Like OpenDebugSessionLogFile but with no availability check; the folder path is logged,
        /// not shown.
        /// </summary>
        private void OpenDebugSessionLogFileFolder()
        {
            var wasSuccessful = DebugSettingsManager.OpenDebugSessionLogFileFolder(Logger);
            if (wasSuccessful == false)
            {
                Logger.WriteMessage(Messages.CouldNotOpenLogFileFolder, LogLevel.Error);
                Logger.WriteMessage($"Logfile folder: {DebugSettingsManager.LogFileFolder}", LogLevel.Error);

                MessageBox.Show(Messages.CouldNotOpenLogFileFolder, General.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// The widget's checked state decides the direction: unchecked stops the session, checked
        /// starts one. After either call IsChecked is set from IsDebugSessionRunning, so a start
        /// that does not leave a session running shows as unchecked.
        /// </summary>
        private void StartQuickDebugSession()
        {
            if (QuickDebugSessionWidget.IsChecked == false)
            {
                DebugSession.StopDebugSession(Logger);
                QuickDebugSessionWidget.IsChecked = DebugSession.IsDebugSessionRunning();
            }
            else
            {
                // A start needs a quick-setting name in user settings that also exists in the
                // debug settings; a blank name and a name no longer present both lead to the
                // prompt.
                if (string.IsNullOrWhiteSpace(UserSettings.Default.DebugSessionManager_QuickSetting) ||
                    DocumentSpace.DebugSettings.ContainsSetting(UserSettings.Default.DebugSessionManager_QuickSetting) == false)
                {
                    var message = Messages.NoDebugQuicksetFoundOpenManager;
                    var caption = Messages.OpenDebugSessionManager;
                    var pressedButton = MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (pressedButton == MessageBoxResult.Yes)
                        ShowDebugSettingsManager();

                    // Unchecked whichever button was pressed: even when the manager was opened, no
                    // session was started here.
                    QuickDebugSessionWidget.IsChecked = false;
                }
                else
                {
                    DebugSession.StartDebugSession(DocumentSpace.DebugSettings.GetSetting(UserSettings.Default.DebugSessionManager_QuickSetting), Logger);
                    QuickDebugSessionWidget.IsChecked = DebugSession.IsDebugSessionRunning();
                }
            }
        }
        public override bool X3gSetWindowContent(Window window)
        {
            // A null window becomes an empty name, falls to the default branch, is logged as
            // "null" and returns false.
            var windowName = window?.Name ?? string.Empty;
            switch (windowName)
            {
                case OfmlConsoleWindowName:
                    EmbedOfmlConsoleWindow(window);
                    return true;
                case OfmlObjectDetailsWindowName:
                    EmbedObjectDetailsWindow(window);
                    return true;
                case OfmlTreeWindowName:
                    EmbedOfmlTreeWindow(window);
                    return true;
                default:
                    Logger.WriteMessage($"Unable to open dockable window with name: {window?.Name ?? "null"}", LogLevel.Error);
                    return false;
            }
        }

        /// <summary>
        /// Each call builds a fresh view and view model; only the console view model receives the
        /// plugin itself, and the initial area is 800 by 400.
        /// </summary>
        private void EmbedOfmlConsoleWindow(Window window)
        {
            var ofmlConsoleView = new OfmlConsoleView();
            var ofmlConsoleViewViewModel = new OfmlConsoleViewViewModel(this, DocumentSpace, License, Logger);
            ofmlConsoleView.DataContext = ofmlConsoleViewViewModel;
            window.Content = ofmlConsoleView;
            window.Title = Localization.Views.OfmlConsoleView.Title;
            window.SetInitialClientArea(800, 400);
        }

        /// <summary>
        /// The object details and tree windows follow the same steps, with a 300 by 500 initial
        /// area and no plugin reference.
        /// </summary>
        private void EmbedObjectDetailsWindow(Window window)
        {
            var objectDetailsView = new ObjectDetailsView();
            var objectDetailsViewViewModel = new ObjectDetailsViewViewModel(DocumentSpace, License, Logger);
            objectDetailsView.DataContext = objectDetailsViewViewModel;
            window.Content = objectDetailsView;
            window.Title = Localization.Views.ObjectDetailsView.Title;
            window.SetInitialClientArea(300, 500);
        }

        private void EmbedOfmlTreeWindow(Window window)
        {
            var ofmlTreeView = new OfmlTreeView();
            var ofmlTreeViewViewModel = new OfmlTreeViewViewModel(DocumentSpace, License, Logger);
            ofmlTreeView.DataContext = ofmlTreeViewViewModel;
            window.Content = ofmlTreeView;
            window.Title = Localization.Views.OfmlTreeView.Title;
            window.SetInitialClientArea(300, 500);
        }

        public override void X3gEvent(EventType eventType, object parameter)
        {
            // Any event type other than ArticleSelected and ApplicationReady passes through with
            // no effect.
            switch (eventType)
            {
                case EventType.ArticleSelected:
                    // The event is raised only when the current instance is an OFML article
                    // instance, is valid and has a selected object; any other selection is
                    // ignored.
                    if (X3gArticles?.CurrentInstance is IOfmlArticleInstance ofmlArticleInstance)
                        if (ofmlArticleInstance.IsValid == true && ofmlArticleInstance.SelectedObject != null)
                            OnArticleInstanceSelectionChanged(ofmlArticleInstance);
                    break;
                case EventType.ApplicationReady:
                    var quickDebugSessionWidget = new QuickDebugSessionWidget(Windows)
                    {
                        IsChecked = DebugSession.IsDebugSessionRunning()
                    };
                    OnApplicationReady();
                    break;
            }            
        }

        private void OnApplicationReady()
        {
            ApplicationReady?.Invoke(this, EventArgs.Empty);
        }

        private void OnArticleInstanceSelectionChanged(IOfmlArticleInstance ofmlArticleInstance)
        {
            ArticleInstanceSelectionChanged?.Invoke(this, new ArticleInstanceSelectionChangedEventArgs(ofmlArticleInstance));
        }

        public override string X3gGetDescription()
        {
            // Name, vendor, version and description all come from the plugin assembly's version
            // resource through the cached PlannerAppDetails.
            return PlannerAppDetails.GetDetails().OfmlConsole.Description;
        }

        public override string X3gGetGlobalIdentifier()
        {
            // A fixed identifier string, returned unchanged on every call.
            return "FEC2FD8D40B2F0D279E218B4AE1D5CFD";
        }

        public override string X3gGetName()
        {
            return PlannerAppDetails.GetDetails().OfmlConsole.Product;
        }

        public override string X3gGetVendor()
        {
            return PlannerAppDetails.GetDetails().OfmlConsole.Company;
        }

        public override string X3gGetVersion()
        {
            // If the product version in the resource does not parse, this returns the default
            // "0.0".
            return PlannerAppDetails.GetDetails().OfmlConsole.Version.ToString();
        }

        #endregion
        #region Constructor

        public OfmlConsole()
        {
            // Hooked in the constructor, ahead of X3gInitialize, so dependencies lying next to
            // this plugin's dll can be found by LoadAssembly when first needed.
            AppDomain.CurrentDomain.AssemblyResolve += new LoadAssembly().Load;
        }

        #endregion
        #region Logger

        /// <summary>
        /// Logger, License and DocumentSpace are assigned only in X3gInitialize and are null before
        /// it; X3gFinalize checks only DocumentSpace for null.
        /// </summary>
        private PluginLog Logger { get; set; }        

        #endregion
        #region License

        private LicenseManager License { get; set; }

        #endregion
        #region DocumentSpace

        private DocumentSpace DocumentSpace
        {
            get;
            set;
        }

        #endregion
        #region Widgets

        /// <summary>
        /// Created in X3gInitialize; StartQuickDebugSession reads and writes its IsChecked state.
        /// </summary>
        private QuickDebugSessionWidget QuickDebugSessionWidget { get; set; }

        #endregion
        #region Initialization & Finalization

        public override bool X3gInitialize(string pluginPath)
        {
            // Order matters: the logger comes first because the license manager, document space
            // and cfapi setup take it or write to it, and the theme is set before any view is
            // built. The document space must exist before tracking starts, and the method returns
            // true even when the cfapi call failed.
            PluginPath = pluginPath;
            InitializeLogger();
            InitializeLocalization();
            InitializeImageProviderExtension();
            InitializeCustomDevExpressTheme();
            InitializeLicenseManager();
            InitializeDocumentSpace();
            InitializeCfApi();
            RegisterActions();
            QuickDebugSessionWidget = new QuickDebugSessionWidget(Windows);
            DocumentSpace.ActivateInstanceOpeningTracking();
            return true;
        }

        public override void X3gActivate()
        {
            // Activate and deactivate only toggle instance-opening tracking; X3gInitialize also
            // turns it on.
            DocumentSpace.ActivateInstanceOpeningTracking();
        }

        public override void X3gDeactivate()
        {
            DocumentSpace.DeactivateInstanceOpeningTracking();
        }

        public override void X3gFinalize()
        {
            // UserSettings.Default.Save runs even without a document space. If serializing the
            // methods throws, the error is logged and skipped, so the other settings are still
            // saved.
            if (DocumentSpace != null)
            {
                DocumentSpace.PlannerScopes.SaveToUserSettings();
                DocumentSpace.DebugSettings.SaveToUserSettings();
                try
                {
                    UserSettings.Default.Methods = MethodSignaturesIO.Serialize(DocumentSpace.MethodManager);
                }
                catch (Exception ex)
                {
                    Logger.WriteMessage("Could not save methods to user settings.", LogLevel.Error);
                    Logger.WriteMessage($"Serialize error: {ex.Message}", LogLevel.Error);
                }
            }
            UserSettings.Default.Save();
        }

        private void InitializeLogger()
        {
            // Console and debug sinks are switched off; the log file takes AllSystem, the status
            // message logger only StatusMsg, and growl only Growl, with titles ignored.
            Logger = new PluginLog(X3gApp, Log);
            Logger.GetLogger<DefaultLogger.ConsoleLogger>().IsEnabled = false;
            Logger.GetLogger<DefaultLogger.LogFileLogger>().LogMask = LogLevel.AllSystem;
            Logger.GetLogger<DefaultLogger.StatusMessageLogger>().LogMask = LogLevel.StatusMsg;
            Logger.GetLogger<DefaultLogger.GrowlNotificationLogger>().LogMask = LogLevel.Growl;
            Logger.GetLogger<DefaultLogger.GrowlNotificationLogger>().IgnoreTitle = true;
            Logger.GetLogger<DefaultLogger.DebugLogger>().IsEnabled = false;
        }
        private void InitializeLocalization()
        {
            // Copies the current UI culture into CultureManager and skips a null culture, so the
            // manager then keeps its current value.
            var cultureInfo = CultureInfo.CurrentUICulture;
            if (cultureInfo != null)
                CultureManager.UiCulture = cultureInfo;
        }

        private void InitializeImageProviderExtension()
        {
            ImageExtension.RegisterImageProvider(AppSettings.Default.ImageProviderName, new OfmlConsoleImageProvider());
        }

        private void InitializeCustomDevExpressTheme()
        {
            ApplicationThemeHelper.UseLegacyDefaultTheme = true;

            // Registered only if no theme of that name exists, so a second initialization does not
            // register it twice.
            if (Theme.FindTheme(AppSettings.Default.Theme_pConMetropolisLight_Name) == null)
            {
                var pConMetropolisLight = new Theme(AppSettings.Default.Theme_pConMetropolisLight_Name,
                    AppSettings.Default.Theme_pConMetropolisLight_FullName,
                    AppSettings.Default.Theme_Category)
                {
                    AssemblyName = AppSettings.Default.Theme_pConMetropolisLight_AssemblyName
                };
                Theme.RegisterTheme(pConMetropolisLight);
            }

            // this will change all controls in the plugin, when they will be created later on.
            ApplicationThemeHelper.ApplicationThemeName = AppSettings.Default.Theme_pConMetropolisLight_Name;
        }

        private void InitializeLicenseManager()
        {
            License = new LicenseManager(this, Logger);
        }

        private void InitializeDocumentSpace()
        {
            DocumentSpace = new DocumentSpace(this, Logger);
        }

        private void InitializeCfApi()
        {
            Logger.WriteMessage("Calling 'fConfigure(-enableFileIO)' on cfapi.dll", LogLevel.Info);
            // A failure is only logged with the returned error text; initialization continues.
            var success = FConfigure.Call(FConfigure.EnableFileIO_Arg, out var error);
            if (success == false)
            {
                Logger.WriteMessage($"Call 'fConfigure(-enableFileIO)' on cfapi.dll failed: Error message: {error}", LogLevel.Error);
                Logger.WriteMessage("Failed to enable file output an cfapi.dll", LogLevel.Error);
            }
        }

        #endregion
    }
}
