// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the host's services a plug-in gets.
using System;
using System.Collections.Generic;
using X3g.Plugin.Articles;

namespace X3g.Plugin
{
    public interface IAppManager
    {
        /// <summary>Raised when the licensed features may have changed.</summary>
        event EventHandler FeaturesChanged;

        /// <summary>Licence check of a feature.</summary>
        bool IsFeatureEnabled(string featureId);

        AppWindow GetMainWindow();

        void PopUpNotification(string message);

        void SetStatusMessage(string message);
    }

    /// <summary>The host application. Its licence check always refuses.</summary>
    public class AppManager : IAppManager
    {
        private readonly List<string> _Notifications = new List<string>();
        private readonly AppWindow _MainWindow = new AppWindow(IntPtr.Zero);

        public event EventHandler FeaturesChanged;

        public IReadOnlyList<string> Notifications => _Notifications;

        public string StatusMessage { get; private set; }

        /// <summary>Always <c>false</c>: the stand-in has no licences.</summary>
        public bool IsFeatureEnabled(string featureId) => false;

        public AppWindow GetMainWindow() => _MainWindow;

        public void PopUpNotification(string message)
        {
            _Notifications.Add(message);
        }

        public void SetStatusMessage(string message)
        {
            StatusMessage = message;
        }

        public void OnFeaturesChanged()
        {
            FeaturesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A native window of the host.</summary>
    public class AppWindow
    {
        public AppWindow(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public interface IActionManager
    {
        /// <summary>Registers an action key; the host then calls <see cref="Plugin.X3gAction"/> with it. False if already registered.</summary>
        bool RegisterAction(string actionKey);
    }

    public class ActionManager : IActionManager
    {
        private readonly List<string> _Actions = new List<string>();

        public IReadOnlyCollection<string> RegisteredActions => _Actions;

        public bool RegisterAction(string actionKey)
        {
            if (_Actions.Contains(actionKey))
                return false;
            _Actions.Add(actionKey);
            return true;
        }
    }

    public interface IArticleManager
    {
        /// <summary>The article instance the user works on, or null.</summary>
        ArticleInstance CurrentInstance { get; }
    }

    public class ArticleManager : IArticleManager
    {
        public ArticleInstance CurrentInstance { get; set; }
    }

    public interface IUndoManager
    {
    }

    public class UndoManager : IUndoManager
    {
    }

    public interface IUtilities
    {
    }

    public class Utilities : IUtilities
    {
    }
}
