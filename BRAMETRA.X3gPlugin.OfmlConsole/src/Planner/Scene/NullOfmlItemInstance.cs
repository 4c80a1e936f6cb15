/*
 * Provides an item instance with no content: it reports itself as the root, and returns one shared
 * NullOfmlElement as both its selected and command object. Neither setter changes anything.
 */
using System;
using X3g.Plugin;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

public class NullOfmlItemInstance : NullOfmlElement , IOfmlItemInstance
{
  private readonly NullOfmlElement _NullElementObject = new() ;

  public event EventHandler<CommandObjectChangedEventArgs> CommandObjectChanged ;
  public event EventHandler<PropertiesChangedEventArgs>    PropertiesChanged ;

  public override  bool                                    IsRootObject    => true ;
  public           IOfmlElement                            CommandObject   => SelectedObject ;
  public           IOfmlElement                            SelectedObject  => _NullElementObject ;

  public override string LocalName => Name ;

  /// <summary>
  /// Returns true only when the name equals this element's Name, yet the command object stays the
  /// shared null element either way; a null elementName throws here because Equals is called on it.
  /// </summary>
  public bool SetCommandObject( string elementName )
  {
    return ( elementName.Equals( value : Name ) ) ;
  }
  public bool SetSelectedObject( string elementName )
  {
    return ( false ) ;
  }
}
