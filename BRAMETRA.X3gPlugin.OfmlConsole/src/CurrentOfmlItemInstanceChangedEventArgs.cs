/*
 * Immutable event data that carries a single IOfmlItemInstance, set once in the constructor and
 * exposed read-only to handlers.
 */
using System;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class CurrentOfmlItemInstanceChangedEventArgs : EventArgs
    {
        public CurrentOfmlItemInstanceChangedEventArgs(IOfmlItemInstance ofmlItemInstance)
        {
            OfmlItemInstance = ofmlItemInstance;
        }

        public IOfmlItemInstance OfmlItemInstance { get; }
    }
}
