/*
 * Tracks which OFML item the console is working on, and loads the scope, debug and method managers
 * the console needs. The constructor builds the three managers from user settings or their
 * defaults, subscribes to selection changes and planner log messages, and starts with a fallback
 * item. Selection changes, and instance opening and closing once tracking is activated, all pass
 * through UpdateCurrentOfmlItemInstance or GetNullArticleInstance into the CurrentOfmlItemInstance
 * setter. That setter moves the PropertiesChanged subscription to the new item and raises
 * CurrentOfmlItemInstanceChanged. Planner log messages are filtered through the scope compilation
 * named in user settings before they are forwarded or silenced.
 */
using System;
using BRAMETRA.Data.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using X3g.Plugin;
using X3g.Plugin.Articles;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
  public class DocumentSpace
  {
    public event EventHandler<CurrentOfmlItemInstanceChangedEventArgs> CurrentOfmlItemInstanceChanged;

    public event EventHandler<LogEventArgs> PlannerScopeLogMessageOccurred;

    public IOfmlItemInstance CurrentOfmlItemInstance
    {
      get => _CurrentOfmlItemInstance;
      // Moves the PropertiesChanged handler from the old item to the new one, so only the current
      // item is observed. The change event is raised on every assignment, even when the same
      // reference is assigned again.
      private set
      {
        var oldValue = _CurrentOfmlItemInstance;
        var newValue = value;
        _CurrentOfmlItemInstance = newValue;
        if (oldValue != null)
        {
          oldValue.PropertiesChanged -= CurrentOfmlItemInstance_PropertiesChanged;
        }
        if (newValue != null)
        {
          _CurrentOfmlItemInstance.PropertiesChanged += CurrentOfmlItemInstance_PropertiesChanged;
        }
        OnCurrentOfmlItemInstanceChanged(newValue);
      }
    }

    public ScopeManager PlannerScopes { get; private set; }

    public DebugSettingsManager DebugSettings { get; private set; }

    public MethodManager MethodManager { get; private set; }

    /// <summary>
    /// Assigning the same value does nothing. A new value re-evaluates the current item at once, so
    /// the choice of fallback (planner or null item) takes effect immediately.
    /// </summary>
    public bool UsePlannerAsNULLInstance
    {
      get => _UsePlannerAsNULLInstance;
      set
      {
        if (_UsePlannerAsNULLInstance == value)
        {
          return;
        }
        _UsePlannerAsNULLInstance = value;
        // The publisher's current instance is used only if it is an IOfmlArticleInstance.
        // Otherwise the cast yields null and the fallback item becomes current.
        var ofmlArticle = ModuleProvider.X3gArticlesPublisher.CurrentInstance as IOfmlArticleInstance;
        UpdateCurrentOfmlItemInstance(ofmlArticle);
      }
    }

    private IModuleAndEventProvider ModuleProvider { get; }

    private PluginLog Log { get; }

    private IOfmlItemInstance _CurrentOfmlItemInstance;
    private bool _UsePlannerAsNULLInstance;

    public DocumentSpace(IModuleAndEventProvider moduleProvider, PluginLog log)
    {
      ModuleProvider = moduleProvider;
      Log = log;
      InitializeScopeManager();
      InitializeDebugSettingsManager();
      InitializeMethodManager();

      ModuleProvider.ArticleInstanceSelectionChanged += ArticleInstance_SelectionChanged;
      ModuleProvider.Log.Logging += PlannerLog_LogMessageOccured;
      // The backing fields are written directly so that no change event fires during construction.
      // The flag must be assigned before GetNullArticleInstance runs, because that method reads
      // it.
      _UsePlannerAsNULLInstance = UserSettings.Default.OfmlConsole_UsePlannerAsNULLInstance;
      _CurrentOfmlItemInstance = GetNullArticleInstance();
    }

    /// <summary>
    /// These events are reached through the type rather than an instance, so the handlers stay
    /// registered until DeactivateInstanceOpeningTracking removes them.
    /// </summary>
    internal void ActivateInstanceOpeningTracking()
    {
      ArticleInstance.AnyInstanceOpened += ArticleInstance_AnyInstanceOpened;
      ArticleInstance.AnyInstanceClosing += ArticleInstance_AnyInstanceClosing;
    }

    internal void DeactivateInstanceOpeningTracking()
    {
      ArticleInstance.AnyInstanceOpened -= ArticleInstance_AnyInstanceOpened;
      ArticleInstance.AnyInstanceClosing -= ArticleInstance_AnyInstanceClosing;
    }

    protected virtual void OnCurrentOfmlItemInstanceChanged(IOfmlItemInstance ofmlItemInstance)
    {
      CurrentOfmlItemInstanceChanged?.Invoke(this, new CurrentOfmlItemInstanceChangedEventArgs(ofmlItemInstance));
    }

    protected virtual void OnPlannerScopeLogMessageOccurred(LogEventArgs e)
    {
      PlannerScopeLogMessageOccurred?.Invoke(this, e);
    }

    private void InitializeScopeManager()
    {
      // Defaults are loaded only when the stored settings come back null.
      var settings = ScopeManager.GetScopeCompilationsFromUserSettings(Log);
      if (settings is null)
      {
        Log.WriteMessage("Loading default scopes.", LogLevel.Info);
        settings = ScopeManager.GetDefaultPlannerScopeCompilations();
      }

      PlannerScopes = new ScopeManager(settings);
      PlannerScopes.Log = Log;
    }

    private void InitializeDebugSettingsManager()
    {
      var settings = DebugSettingsManager.GetDebugSettingsFromUserSettings(Log);
      if (settings is null)
      {
        Log.WriteMessage("Loading default debug settings.", LogLevel.Info);
        settings = DebugSettingsManager.GetDefaultDebugSettings();
      }

      DebugSettings = new DebugSettingsManager(settings);
      DebugSettings.Log = Log;
    }

    private void InitializeMethodManager()
    {
      var methods = MethodManager.GetMethodSignaturesFromUserSettings(Log);
      if (methods is null)
      {
        Log.WriteMessage("Loading default methods.", LogLevel.Info);
        methods = MethodManager.GetDefaultMethodSignatures(Log);
      }
      // The warning covers both a null and an empty result after the fallback; the manager is
      // created with that result either way.
      if (methods.IsNullOrEmpty())
      {
        Log.WriteMessage(Localization.Messages.MethodsLoadError, LogLevel.Warning | LogLevel.Growl);
      }
      MethodManager = new MethodManager(methods);
    }

    private void ArticleInstance_AnyInstanceOpened(object sender, EventArgs e)
    {
      UpdateCurrentOfmlItemInstance(sender as OfmlArticleInstance);
    }

    /// <summary>
    /// Any instance that is closing resets the current item to the fallback, whether or not it was
    /// the current one.
    /// </summary>
    private void ArticleInstance_AnyInstanceClosing(object sender, EventArgs e)
    {
      CurrentOfmlItemInstance = GetNullArticleInstance();
    }

    private void ArticleInstance_SelectionChanged(object sender, ArticleInstanceSelectionChangedEventArgs e)
    {
      UpdateCurrentOfmlItemInstance(e.OfmlArticleInstance);
    }

    /// <summary>
    /// When the current item's command object no longer exists, it is rebound using the item's
    /// name. Items without a command object are left unchanged.
    /// </summary>
    private void CurrentOfmlItemInstance_PropertiesChanged(object sender, PropertiesChangedEventArgs e)
    {
      if (CurrentOfmlItemInstance?.CommandObject is null)
        return;

      if (!CurrentOfmlItemInstance.CommandObject.Exists)
      {
        CurrentOfmlItemInstance.SetCommandObject(CurrentOfmlItemInstance.Name);
      }
    }

    /// <summary>
    /// A message is considered only if a scope to log is configured, a compilation by that name
    /// exists, and that compilation has a setting for e.Scope. Loggable and Suppress are checked
    /// independently, so with both true the event is raised first and the message is then silenced.
    /// </summary>
    private void PlannerLog_LogMessageOccured(object sender, LogEventArgs e)
    {
      if (string.IsNullOrWhiteSpace(UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog))
      {
        return;
      }

      if (!PlannerScopes.TryGetSetting(UserSettings.Default.OfmlConsole_ActivePlannerScopeToLog, out var scopeCompilation))
      {
        return;
      }

      if (!scopeCompilation.TryGetSetting(e.Scope, true, out var scopeSetting))
      {
        return;
      }

      if (scopeSetting.Loggable)
      {
        OnPlannerScopeLogMessageOccurred(e);
      }

      if (scopeSetting.Suppress)
      {
        e.SetSilent();
      }
    }

    /// <summary>
    /// A null or invalid instance counts the same, and the fallback item is used. The overload
    /// below does the same for the interface type, using its own adapter.
    /// </summary>
    private void UpdateCurrentOfmlItemInstance(OfmlArticleInstance ofmlArticleInstance)
    {
      if (ofmlArticleInstance?.Valid == true)
      {
        CurrentOfmlItemInstance = new OfmlItemForOfmlArticleInstance(ofmlArticleInstance);
      }
      else
      {
        CurrentOfmlItemInstance = GetNullArticleInstance();
      }
    }

    private void UpdateCurrentOfmlItemInstance(IOfmlArticleInstance ofmlArticleInstance)
    {
      if (ofmlArticleInstance?.IsValid == true)
      {
        CurrentOfmlItemInstance = new OfmlItemForIOfmlArticleInstance(ofmlArticleInstance);
      }
      else
      {
        CurrentOfmlItemInstance = GetNullArticleInstance();
      }
    }

    /// <summary>
    /// A new fallback object is created on every call.
    /// </summary>
    private IOfmlItemInstance GetNullArticleInstance()
    {
      if (UsePlannerAsNULLInstance)
      {
        return new PlannerApp();
      }

      return new NullOfmlItemInstance();
    }
  }
}
