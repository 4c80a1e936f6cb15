/*
 * Wraps a concrete OfmlArticleInstance as the root element of an item, with the same
 * command-object, selection and property-forwarding behaviour as the wrapper for
 * IOfmlArticleInstance. The constructor first hooks a property-change source and then sets the
 * command object from the current selection. Names passed to SetSelectedObject are resolved by
 * walking dotted child names from the article's root object.
 */
using System;
using System.Linq;
using X3g.Plugin;
using X3g.Plugin.Articles;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

public class OfmlItemForOfmlArticleInstance : OfmlElementForOfmlObject , IOfmlItemInstance
{
  private readonly OfmlArticleInstance _OfmlArticleInstance ;
  private          IOfmlElement       _CommandObject ;

  public event EventHandler<CommandObjectChangedEventArgs> CommandObjectChanged ;
  public event EventHandler<PropertiesChangedEventArgs>    PropertiesChanged ;

  /// <summary>
  /// ofmlArticleInstance must be non-null, because its RootObject feeds the base constructor before
  /// the field is set.
  /// </summary>
  public OfmlItemForOfmlArticleInstance( OfmlArticleInstance ofmlArticleInstance ) : base( ofmlArticleInstance.RootObject )
  {
    _OfmlArticleInstance = ofmlArticleInstance ;
    
    DelegatePropertyChangedEvent( ofmlArticleInstance : ofmlArticleInstance ) ;

    // The selection wrapper is never null, so this raises CommandObjectChanged once, before any
    // handler can be attached.
    CommandObject  = SelectedObject ;
  }

  public override  bool                                 IsRootObject   => true ;
  public           IOfmlElement                           CommandObject
  {
    get => _CommandObject ;
    private set
    {
      // Reference comparison: only assigning the very same element instance is ignored.
      if ( _CommandObject == value ) return ;
      
      _CommandObject = value ;
      OnCommandObjectChanged( commandObject : value ) ;
    }
  }
  /// <summary>
  /// Each read builds a fresh wrapper around the article's selected object, or a NullOfmlElement
  /// when nothing is selected.
  /// </summary>
  public IOfmlElement SelectedObject
  {
    get
    {
      if ( _OfmlArticleInstance?.SelectedObject == null )
        return ( new NullOfmlElement() ) ;
      
      return ( new OfmlElementForOfmlObject( _OfmlArticleInstance.SelectedObject ) ) ;
    }
  }

  /// <summary>
  /// Returns false without touching the command object when the name is neither this root's name
  /// nor a child found by TryGetChild.
  /// </summary>
  public bool SetCommandObject( string elementName )
  {
    if ( elementName == Name )
    {
      CommandObject = this ;
      return ( true ) ;
    }
    
    if ( ! TryGetChild( elementName , out var element , false ) ) return ( false ) ;
    
    CommandObject = element ;
    return ( true ) ;
  }
  /// <summary>
  /// Succeeds only if the name resolves under this root, the object is selectable, and the article
  /// accepts the selection.
  /// </summary>
  public bool SetSelectedObject( string elementName )
  {
    var ofmlObject = GetOfmlObject( elementName : elementName ) ;
    
    if ( ofmlObject == null ) return ( false ) ;
    if ( ! ofmlObject.IsSelectable() ) return ( false ) ;

    return ( _OfmlArticleInstance.SetSelectedObject( obj : ofmlObject ) ) ;
  }

  public override string ToString( bool printFullName , GetChildrenOption option , bool printFullNameOfChildren )
  {
    return ( base.ToString( nameToPrint : Name , option : option , printFullNameOfChildren : printFullNameOfChildren ) ) ;
  }
  /// <summary>
  /// Hooks the instance's Properties if present, otherwise the main entity's property provider; a
  /// null instance hooks nothing and returns false. Re-raised events name this item as sender.
  /// </summary>
  private bool DelegatePropertyChangedEvent( OfmlArticleInstance ofmlArticleInstance )
  {
    if ( ofmlArticleInstance?.Properties != null )
    {
      ofmlArticleInstance.Properties.PropertiesChanged += ( sender , e ) => PropertiesChanged?.Invoke( sender : this , e : e ) ;
      return ( true ) ;
    }

    if ( ofmlArticleInstance?.MainEntity?.GetPropertyProvider() != null )
    {
      ofmlArticleInstance.MainEntity.GetPropertyProvider().PropertiesChanged += ( sender , e ) => PropertiesChanged?.Invoke( sender : this , e : e ) ;
      return ( true ) ;
    }

    return ( false ) ;
  }
  /// <summary>
  /// Returns the root object for the exact name and null for names outside this root; otherwise
  /// each dotted piece must match a child named parent name + '.' + piece, and the first missing
  /// level returns null.
  /// </summary>
  private OfmlObject GetOfmlObject( string elementName )
  {
    if ( ! elementName.StartsWith( Name ) ) return ( null ) ;
    if (   elementName == Name ) return ( _OfmlArticleInstance.RootObject ) ;

    var subNameStartIndex  = Name.Length + 1 ;
    var subNameLength      = elementName.Length - Name.Length - 1 ;
    var subName            = elementName.Substring( startIndex : subNameStartIndex , length : subNameLength ) ;
    var subNames           = subName.Split( '.' ) ;

    var ofmlObject = _OfmlArticleInstance.RootObject ;
    foreach ( var t in subNames )
    {
      var fullChildName = ofmlObject.Name + "." + t ;
      
      ofmlObject = ofmlObject.GetChildren( returnNames : false )
                             .FirstOrDefault( x => x.Name == fullChildName ) ;
      if ( ofmlObject == null ) return ( null ) ;
    }

    return ( ofmlObject ) ;
  }
  
  private void OnCommandObjectChanged( IOfmlElement commandObject )
  {
    CommandObjectChanged?.Invoke( sender : this , e : new CommandObjectChangedEventArgs( ofmlElement : commandObject ) ) ;
  }
}
