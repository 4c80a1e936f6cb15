// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the plug-in base class the host loads.
namespace X3g.Plugin
{
    public enum EventType
    {
        ApplicationReady,
        ArticleSelected
    }

    public interface IModuleProvider
    {
        Logger Log { get; }
    }

    /// <summary>
    /// Base class of a plug-in. The host creates the plug-in, calls <see cref="X3gInitialize"/>, then
    /// sends it actions (<see cref="X3gAction"/>) and events (<see cref="X3gEvent"/>); the managers
    /// below are the host's services, one stand-in set per plug-in.
    /// </summary>
    public abstract class Plugin : IModuleProvider
    {
        protected Plugin()
        {
            Windows = new WindowManager(this);
        }

        public IAppManager X3gApp { get; } = new AppManager();

        public IActionManager X3gActions { get; } = new ActionManager();

        public IArticleManager X3gArticles { get; } = new ArticleManager();

        public IUndoManager X3gUndo { get; } = new UndoManager();

        public IUtilities X3gUtils { get; } = new Utilities();

        public WindowManager Windows { get; }

        public Logger Log { get; } = new Logger();

        public virtual bool X3gInitialize(string pluginPath) => true;

        public virtual void X3gActivate()
        {
        }

        public virtual void X3gDeactivate()
        {
        }

        public virtual void X3gFinalize()
        {
        }

        /// <summary>Runs an action the plug-in registered with <see cref="IActionManager.RegisterAction"/>.</summary>
        public virtual void X3gAction(string actionKey, string arguments)
        {
        }

        public virtual void X3gEvent(EventType eventType, object parameter)
        {
        }

        /// <summary>Asked when a window of the plug-in is shown for the first time; fills its content.</summary>
        public virtual bool X3gSetWindowContent(Window window) => false;

        public virtual string X3gGetName() => GetType().Name;

        public virtual string X3gGetDescription() => string.Empty;

        public virtual string X3gGetGlobalIdentifier() => GetType().FullName;

        public virtual string X3gGetVendor() => string.Empty;

        public virtual string X3gGetVersion() => GetType().Assembly.GetName().Version.ToString();
    }
}
