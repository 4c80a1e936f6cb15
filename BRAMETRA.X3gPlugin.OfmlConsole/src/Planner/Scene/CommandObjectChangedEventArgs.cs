/*
 * Carries the element that became an item's command object when a CommandObjectChanged event is
 * raised; the element is set once at construction.
 */
using System;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

public class CommandObjectChangedEventArgs : EventArgs
{
  public CommandObjectChangedEventArgs( IOfmlElement ofmlElement )
  {
    OfmlElement = ofmlElement ;
  }

  public IOfmlElement OfmlElement { get ; }
}
