// Stand-in for DevExpress.Xpf.Core (themes, ThemedWindow, SplitButton) over plain WPF; DevExpress is not served by any registry.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

namespace DevExpress.Xpf.Core
{
    public static class ApplicationThemeHelper
    {
        public static bool UseLegacyDefaultTheme { get; set; }

        /// <summary>Name of the theme that controls created from now on use.</summary>
        public static string ApplicationThemeName { get; set; }
    }

    public class Theme
    {
        private static readonly Dictionary<string, Theme> _Themes = new Dictionary<string, Theme>();

        public Theme(string name, string fullName, string category)
        {
            Name = name;
            FullName = fullName;
            Category = category;
        }

        public string Name { get; }

        public string FullName { get; }

        public string Category { get; }

        public string AssemblyName { get; set; }

        public static Theme FindTheme(string name)
        {
            return name != null && _Themes.TryGetValue(name, out var theme) ? theme : null;
        }

        public static void RegisterTheme(Theme theme)
        {
            _Themes[theme.Name] = theme;
        }
    }

    /// <summary>
    /// An empty Window subclass in this stub, so nothing is themed, unlike the DevExpress
    /// ThemedWindow, which applies the current DevExpress theme.
    /// </summary>
    public class ThemedWindow : Window
    {
    }

    public class SplitButton : Button
    {
    }
}
