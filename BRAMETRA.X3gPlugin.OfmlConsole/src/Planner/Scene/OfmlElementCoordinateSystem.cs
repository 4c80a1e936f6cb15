/*
 * Draws a small axis tripod for an element as three overlay polylines, red, green and blue for x,
 * y and z, each 0.075 units long from the element's origin. SetOrigin(IOfmlElement) reads the
 * element's local and world matrices, combines them and passes the result to SetOrigin(GeMatrix).
 * That overload stores the transform and calls UpdateGeometry, which creates each axis polyline on
 * first use with its color, width and tooltip, later only resets vertices, and reapplies Visible
 * to all three. Style setters store their value and push it to the polylines that exist. Delete
 * removes all three, so the next update recreates them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using X3g.Plugin;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

public class OfmlElementCoordinateSystem
{
  /// <summary>
  /// Each axis is null before the first UpdateGeometry and after Delete; Delete clears all three
  /// together.
  /// </summary>
  private OverlayPolyline3d XAxis { get ; set ; }
  private OverlayPolyline3d YAxis { get ; set ; }
  private OverlayPolyline3d ZAxis { get ; set ; }

  /// <summary>
  /// Axis ends in local units: with an identity transform the x axis runs from (0,0,0) to
  /// (0.075,0,0) before the coordinate switch.
  /// </summary>
  private static readonly GeVec3d _CoordinateSystemOrigin = new GeVec3d( x : 0.0 , y : 0.0 , z : 0.0 ) ;
  private static readonly GeVec3d _XAxisLength            = new GeVec3d( x : 0.075 , y : 0 , z : 0 ) ;
  private static readonly GeVec3d _YAxisLength            = new GeVec3d( x : 0 , y : 0.075 , z : 0 ) ;
  private static readonly GeVec3d _ZAxisLength            = new GeVec3d( x : 0 , y : 0 , z : 0.075 ) ;

  private Color _XAxisColor = Color.Red ;
  private Color _YAxisColor = Color.LawnGreen ;
  private Color _ZAxisColor = Color.Blue ;
  private int   _LineWidth  = 1 ;
  private bool  _Visible    = true ;
  
  public OfmlElementCoordinateSystem() : this( default( GeVec3d ) ) { }
  public OfmlElementCoordinateSystem( GeVec3f origin ) : this( origin.ToVec3d() ) { }
  /// <summary>
  /// Only places the tripod by a translation to origin; nothing is drawn until UpdateGeometry runs,
  /// directly or through SetOrigin.
  /// </summary>
  public OfmlElementCoordinateSystem( GeVec3d origin )
  {
    TransformationMatrix = GeMatrix.Translate( origin ) ;
  }
  public GeMatrix TransformationMatrix { get ; private set ; }
  
  public Color XAxisColor
  {
    get => _XAxisColor ;
    set
    {
      _XAxisColor = value ;

      if ( XAxis != null )
        XAxis.Color = _XAxisColor ;
    }
  }
  public Color YAxisColor
  {
    get => _YAxisColor ;
    set
    {
      _YAxisColor = value ;

      if ( YAxis != null )
        YAxis.Color = _YAxisColor ;
    }
  }
  public Color ZAxisColor
  {
    get => _ZAxisColor ;
    set
    {
      _ZAxisColor = value ;

      if ( ZAxis != null )
        ZAxis.Color = _ZAxisColor ;
    }
  }
  
  /// <summary>
  /// One width is shared by all three axes and is pushed to each one that exists.
  /// </summary>
  public int LineWidth
  {
    get => _LineWidth ;
    set
    {
      _LineWidth = value ;

      if ( XAxis != null )
        XAxis.LineWidth = _LineWidth ;

      if ( YAxis != null )
        YAxis.LineWidth = _LineWidth ;

      if ( ZAxis != null )
        ZAxis.LineWidth = _LineWidth ;
    }
  }
  public bool      Visible
  {
    get => _Visible ;
    set
    {
      _Visible = value ;

      if ( XAxis != null )
        XAxis.Visible = _Visible ;

      if ( YAxis != null )
        YAxis.Visible = _Visible ;

      if ( ZAxis != null )
        ZAxis.Visible = _Visible ;
    }
  }

  public void Delete()
  {
    XAxis?.Delete() ;
    YAxis?.Delete() ;
    ZAxis?.Delete() ;

    XAxis = null ;
    YAxis = null ;
    ZAxis = null ;
  }

  /// <summary>
  /// Each axis is checked on its own, so a missing one is created without rebuilding the others;
  /// after this call all three exist and carry the current Visible value.
  /// </summary>
  public void UpdateGeometry()
  {
    if ( XAxis == null )
    {
      XAxis           = new OverlayPolyline3d( CreateXAxisVertices() ) ;
      XAxis.Color     = XAxisColor ;
      XAxis.LineWidth = LineWidth ;
      XAxis.ToolTip   = Localization.General.OfmlXAxis;
    }
    else
    { XAxis.SetVertices( CreateXAxisVertices() ) ; }

    if ( YAxis == null )
    {
      YAxis           = new OverlayPolyline3d( CreateYAxisVertices() ) ;
      YAxis.Color     = YAxisColor ;
      YAxis.LineWidth = LineWidth ;
      YAxis.ToolTip   = Localization.General.OfmlYAxis;
    }
    else
    { YAxis.SetVertices( CreateYAxisVertices() ) ; }

    if ( ZAxis == null )
    {
      ZAxis           = new OverlayPolyline3d( CreateZAxisVertices() ) ;
      ZAxis.Color     = ZAxisColor ;
      ZAxis.LineWidth = LineWidth ;
      ZAxis.ToolTip   = Localization.General.OfmlZAxis;
    }
    else
    { ZAxis.SetVertices( CreateZAxisVertices() ) ; }

    XAxis.Visible = Visible ;
    YAxis.Visible = Visible ;
    ZAxis.Visible = Visible ;
  }
  /// <summary>
  /// Returns false and removes the tripod when the element is null or invalid, or lacks either the
  /// local-matrix or the world-matrix method; otherwise it draws and returns true.
  /// </summary>
  public bool SetOrigin( IOfmlElement ofmlElement )
  {
    if ( ( ofmlElement == null ) || ( ! ofmlElement.IsValid ) )
    {
      Delete() ;
      return ( false ) ;
    }
    if ( ! ofmlElement.HasMember( Primitive._GetMatrixMethod.Name ) )
    {
      Delete() ;
      return ( false ) ;
    }
    if ( ! ofmlElement.HasMember( Primitive._GetWorldMatrixMethod.Name ) )
    {
      Delete() ;
      return ( false ) ;
    }
    
    // Both matrices are transposed after fetching, with the identity substituted for a null
    // result.
    var localTransformationMatrix = ofmlElement.CallMethod( Primitive._GetMatrixMethod.ToString() ).As<GeMatrix>() ;
        localTransformationMatrix = GeMatrix.Transpose( value : localTransformationMatrix ?? GeMatrix.Identity ) ;

    var transformationMatrix = ofmlElement.CallMethod( Primitive._GetWorldMatrixMethod.ToString() ).As<GeMatrix>() ;
        transformationMatrix = GeMatrix.Transpose( value : transformationMatrix ?? GeMatrix.Identity ) ;

    // The world matrix is pre-multiplied by a rotation built from the reverse of the local
    // matrix's rotation, so the drawn axes differ from the plain world matrix by the element's own
    // local rotation. With no local rotation the world matrix is used as is.
    transformationMatrix = transformationMatrix.PreMult( GeMatrix.Rotate( rot : localTransformationMatrix
                                                                                .GetRotation()
                                                                                .GetReverseRotation() ) ) ;
    
    SetOrigin( transformationMatrix : transformationMatrix ) ;
    return ( true ) ;
  }
  public void SetOrigin( GeMatrix transformationMatrix )
  {
    TransformationMatrix = transformationMatrix;
    
    UpdateGeometry();
  }

  /// <summary>
  /// Two points, origin and tip, are moved by TransformationMatrix and then converted with
  /// SwitchOfmlCoordinateSystem; the Y and Z builders below differ only in the tip.
  /// </summary>
  private GeVec3d[] CreateXAxisVertices()
  {
    var geometryVertices = new List<GeVec3d>
    {
      _CoordinateSystemOrigin ,
      _XAxisLength
    };

    var transformedVertices = geometryVertices.Select( x => TransformationMatrix.Transform( x ) ) ;
    var screenVertices      = transformedVertices.Select( x => x.SwitchOfmlCoordinateSystem() ) ;

    var vertices = screenVertices.ToArray() ;

    return ( vertices ) ;
  }
  private GeVec3d[] CreateYAxisVertices()
  {
    var geometryVertices = new List<GeVec3d>
    {
      _CoordinateSystemOrigin ,
      _YAxisLength
    };
        
    var transformedVertices = geometryVertices.Select( x => TransformationMatrix.Transform( x ) ) ;
    var screenVertices      = transformedVertices.Select( x => x.SwitchOfmlCoordinateSystem() ) ;
    
    var vertices = screenVertices.ToArray() ;
    
    return ( vertices ) ;
  }
  private GeVec3d[] CreateZAxisVertices()
  {
    var geometryVertices = new List<GeVec3d>
    {
      _CoordinateSystemOrigin ,
      _ZAxisLength
    };
        
    var transformedVertices = geometryVertices.Select( x => TransformationMatrix.Transform( x ) ) ;
    var screenVertices      = transformedVertices.Select( x => x.SwitchOfmlCoordinateSystem() ) ;
    
    var vertices = screenVertices.ToArray() ;
    
    return ( vertices ) ;
  }
}
