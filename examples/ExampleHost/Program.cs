// Example host: does the CAD host's part for the OFML console plug-in, through the X3g.Plugin stand-in.
// Each step is guarded as a host guards its plug-ins: an exception is printed and the next step runs.
using System;
using System.IO;
using System.Linq;
using BRAMETRA.X3gPlugin.OfmlConsole;
using X3g.Plugin;
using X3g.Plugin.Articles;

namespace ExampleHost
{
    /// <summary>
    /// Runs a host's calls on the plug-in in five ordered steps that share the locals plugin and
    /// article. A later step relies on the earlier ones, so an early failure makes later steps
    /// print exceptions rather than end the run.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Captured by every step; if step 1 throws, it stays null and later steps print a
            // NullReferenceException.
            OfmlConsole plugin = null;
            OfmlArticleInstance article = null;

            Step("1. Create the plug-in and initialize it", () =>
            {
                plugin = new OfmlConsole();
                // Subscribed before X3gInitialize so messages logged during initialization are
                // printed too.
                plugin.Log.Logging += (sender, e) => Console.WriteLine($"   log [{e.Level}] {e.Message}");
                var pluginFolder = Path.GetDirectoryName(typeof(OfmlConsole).Assembly.Location);
                Console.WriteLine($"   X3gInitialize({pluginFolder}) = {plugin.X3gInitialize(pluginFolder)}");
            });

            Step("2. Registered actions and plug-in details", () =>
            {
                // The cast is needed because IActionManager only registers keys; the listing, in
                // registration order, exists only on the concrete class.
                foreach (var key in ((ActionManager)plugin.X3gActions).RegisteredActions)
                    Console.WriteLine($"   action {key}");
                Console.WriteLine($"   name: {plugin.X3gGetName()}");
                Console.WriteLine($"   vendor: {plugin.X3gGetVendor()}");
                Console.WriteLine($"   version: {plugin.X3gGetVersion()}");
                Console.WriteLine($"   description: {plugin.X3gGetDescription()}");
            });

            Step("3. Scene, ApplicationReady, article selected", () =>
            {
                var desk = new OfmlObject("Desk1", "::ofml::oi::OiPlElement", null, "::ofml::go::GoMetaType") { Article = true };
                desk.Properties["WIDTH"] = "1600";
                desk.Properties["COLOR"] = "@WHITE";
                new OfmlObject("Desk1.top", "::ofml::oi::OiBlock", desk);
                new OfmlObject("Desk1.leg1", "::ofml::oi::OiBlock", desk);
                new OfmlObject("Desk1.leg2", "::ofml::oi::OiBlock", desk);
                plugin.X3gEvent(EventType.ApplicationReady, null);
                Console.WriteLine("   ApplicationReady sent");

                article = new OfmlArticleInstance(desk);
                article.Open();
                ((ArticleManager)plugin.X3gArticles).CurrentInstance = article;
                // CurrentInstance is set before this event, so a handler that asks the article
                // manager for the current instance finds the desk; Open has already raised
                // AnyInstanceOpened.
                plugin.X3gEvent(EventType.ArticleSelected, article);
                Console.WriteLine($"   ArticleSelected sent for {article.SelectedObject.Name}");
            });

            Step("4. Actions", () =>
            {
                // ToList copies the keys, so adding an unregistered key to test the plug-in's
                // handling of an unknown action leaves the manager's list unchanged.
                var keys = ((ActionManager)plugin.X3gActions).RegisteredActions.ToList();
                keys.Add("x3gplugin::ofmlconsole::action::unknown");
                // Each action runs in its own nested Step, so one action that throws does not skip
                // the rest.
                foreach (var key in keys)
                    Step($"   X3gAction({key})", () => plugin.X3gAction(key, string.Empty));
            });

            Step("5. Finalize", () =>
            {
                plugin.X3gFinalize();
                Console.WriteLine("   X3gFinalize done, user settings saved");
            });
        }

        /// <summary>
        /// Prints the title, then runs the step; any exception is printed and swallowed, never
        /// rethrown, so Main always goes on to the next step.
        /// </summary>
        private static void Step(string title, Action step)
        {
            Console.WriteLine(title);
            try
            {
                step();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"   {ex.GetType().FullName}: {ex.Message}");
            }
        }
    }
}
