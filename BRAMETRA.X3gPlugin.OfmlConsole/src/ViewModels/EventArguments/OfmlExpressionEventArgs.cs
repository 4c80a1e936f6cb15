using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.EventArguments
{
    /// <summary>
    /// Provides an OfmlExpressionEventArgs, for passing events related to BRAMETRA.Ofml.OfmlExpression inbetween classes.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class OfmlExpressionEventArgs : EventArgs
    {
        public OfmlExpressionEventArgs(BRAMETRA.Ofml.OfmlExpression ofmlExpression)
        {
            OfmlExpression = ofmlExpression;
        }

        public BRAMETRA.Ofml.OfmlExpression OfmlExpression { get; }
    }
}
