// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the host's windows and toolbar widgets.
using System.Collections.Generic;

namespace X3g.Plugin
{
    /// <summary>The windows a plug-in created and the host's widgets, by name.</summary>
    public class WindowManager
    {
        private readonly Plugin _Plugin;
        private readonly Dictionary<string, Window> _Windows = new Dictionary<string, Window>();
        private readonly Dictionary<string, Widget> _Widgets = new Dictionary<string, Widget>();

        public WindowManager(Plugin plugin)
        {
            _Plugin = plugin;
        }

        public IReadOnlyCollection<Window> Windows => _Windows.Values;

        public Window GetWindow(string name) => name != null && _Windows.TryGetValue(name, out var window) ? window : null;

        /// <summary>Creates a hidden dockable window, or null if one of that name exists.</summary>
        public Window CreateDockableWindow(string name)
        {
            if (name == null || _Windows.ContainsKey(name))
                return null;
            var window = new Window(_Plugin, name);
            _Windows[name] = window;
            return window;
        }

        public Widget GetWidget(string name) => name != null && _Widgets.TryGetValue(name, out var widget) ? widget : null;

        /// <summary>Adds a widget to the host's UI (e.g. a toolbar item of the plug-in).</summary>
        public Widget AddWidget(string name)
        {
            if (!_Widgets.TryGetValue(name, out var widget))
                _Widgets[name] = widget = new Widget(name);
            return widget;
        }
    }

    public class Window
    {
        private readonly Plugin _Plugin;
        private bool _Visible;

        internal Window(Plugin plugin, string name)
        {
            _Plugin = plugin;
            Name = name;
        }

        public string Name { get; }

        public string Title { get; set; }

        /// <summary>The plug-in's view shown in the window (a WPF element).</summary>
        public object Content { get; set; }

        public int ClientWidth { get; private set; }

        public int ClientHeight { get; private set; }

        /// <summary>Showing the window the first time asks the plug-in for the content; if it gives none the window stays hidden.</summary>
        public bool Visible
        {
            get => _Visible;
            set
            {
                if (value && !HasContent)
                    HasContent = _Plugin.X3gSetWindowContent(this);
                _Visible = value && HasContent;
            }
        }

        public bool HasContent { get; private set; }

        public void SetInitialClientArea(int width, int height)
        {
            ClientWidth = width;
            ClientHeight = height;
        }
    }

    public class Widget
    {
        internal Widget(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string Caption { get; set; }

        public string Hint { get; set; }

        /// <summary>State of a check item: "1" checked, "0" not.</summary>
        public string Value { get; set; }
    }
}
