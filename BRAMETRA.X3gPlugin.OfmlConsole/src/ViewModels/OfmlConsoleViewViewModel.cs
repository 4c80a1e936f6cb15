/*
 * Composes the OFML console view from a debug part and a methods part, both built from the same
 * modules, document space and log. When the methods part raises PasteOfmlExpression, the
 * expression text is written into the debug part's OfmlCommand.
 */
using BRAMETRA.Ofml;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.EventArguments;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class OfmlConsoleViewViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        public OfmlConsoleViewViewModel(IModuleAndEventProvider modules, DocumentSpace documentSpace, LicenseManager licenseManager, PluginLog log)
        {
            OfmlConsoleDebug = new OfmlConsoleDebugViewViewModel(modules, documentSpace, licenseManager, log);
            OfmlConsoleMethods = new OfmlConsoleMethodsViewViewModel(modules, documentSpace, log);
            OfmlConsoleMethods.PasteOfmlExpression += OfmlConsoleMethods_PasteOfmlExpression;
        }

        public OfmlConsoleDebugViewViewModel OfmlConsoleDebug { get; }

        public OfmlConsoleMethodsViewViewModel OfmlConsoleMethods { get; }

        private void OfmlConsoleMethods_PasteOfmlExpression(object sender, OfmlExpressionEventArgs e)
        {
            // This replaces any command text the debug view held before.
            OfmlConsoleDebug.OfmlCommand = e.OfmlExpression.Expression;
        }
    }
}
