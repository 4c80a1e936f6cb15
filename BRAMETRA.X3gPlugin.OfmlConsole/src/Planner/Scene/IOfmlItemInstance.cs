/*
 * Extends IOfmlElement with a command object and a selected object, each set by element name with
 * a bool outcome, plus events announcing command-object and property changes.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene {

    public interface IOfmlItemInstance : IOfmlElement {

        IOfmlElement CommandObject { get; }

        IOfmlElement SelectedObject { get; }

        event EventHandler<CommandObjectChangedEventArgs> CommandObjectChanged;

        event EventHandler<X3g.Plugin.PropertiesChangedEventArgs> PropertiesChanged;

        bool SetCommandObject(string elementName);

        bool SetSelectedObject(string elementName);

    }
}
