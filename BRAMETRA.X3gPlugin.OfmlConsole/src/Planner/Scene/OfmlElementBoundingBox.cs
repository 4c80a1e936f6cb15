/*
 * Draws an element's box as a 3D overlay polyline, placed in the world by the element's world
 * matrix. SetDimensions(IOfmlElement) reads the local bounds and the world matrix from the element
 * and hands them to the vector overload. That overload stores them and calls UpdateGeometry, which
 * creates the polyline on first use and afterwards only replaces its vertices. Color, LineWidth
 * and Visible are kept in fields, so values set before the polyline exists are applied when it is
 * created. Delete removes the polyline, and the next UpdateGeometry builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using X3g.Plugin;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.Converters.Result;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;

public class OfmlElementBoundingBox
{
  /// <summary>
  /// Null until the first UpdateGeometry and again after Delete; the style setters test this before
  /// pushing values.
  /// </summary>
  private OverlayPolyline3d BoundingBox { get ; set ; }
  /// <summary>
  /// Corners: Bottom points take Minimum.z and Top points take Maximum.z, numbered 0 to 3 around
  /// the base starting at Minimum; e.g. Minimum (0,0,0) and Maximum (1,2,3) give Bottom_2 (1,2,0)
  /// and Top_0 (0,0,3).
  /// </summary>
  private GeVec3d Bottom_0_Point { get { return Minimum ; } }
  private GeVec3d Bottom_1_Point { get { return new GeVec3d( Maximum.x , Minimum.y , Minimum.z ) ; } }
  private GeVec3d Bottom_2_Point { get { return new GeVec3d( Maximum.x , Maximum.y , Minimum.z ) ; } }
  private GeVec3d Bottom_3_Point { get { return new GeVec3d( Minimum.x , Maximum.y , Minimum.z ) ; } }
  private GeVec3d Top_0_Point { get { return new GeVec3d( Minimum.x , Minimum.y , Maximum.z ) ; } }
  private GeVec3d Top_1_Point { get { return new GeVec3d( Maximum.x , Minimum.y , Maximum.z ) ; } }
  private GeVec3d Top_2_Point { get { return Maximum ; } }
  private GeVec3d Top_3_Point { get { return new GeVec3d( Minimum.x , Maximum.y , Maximum.z ) ; } }

  private Color _Color     = Color.Black ;
  private int   _LineWidth = 1 ;
  private bool  _Visible   = true ;
  
  /// <summary>
  /// TransformationMatrix is assigned only in SetDimensions and is read by CreateVertices, so
  /// SetDimensions should come before the first UpdateGeometry.
  /// </summary>
  public OfmlElementBoundingBox()                                 : this( minPoint : default( GeVec3d ) , maxPoint : default( GeVec3d ) ) { }
  public OfmlElementBoundingBox( GeVec3f  minPoint , GeVec3f maxPoint ) : this( minPoint : minPoint.ToVec3d() , maxPoint : maxPoint.ToVec3d() ) { }
  public OfmlElementBoundingBox( GeVec3d  minPoint , GeVec3d maxPoint )
  {
    Minimum = minPoint ;
    Maximum = maxPoint ;
  }
  public GeVec3d Minimum                 { get ; private set ; }
  public GeVec3d Maximum                 { get ; private set ; }
  public GeMatrix TransformationMatrix               { get ; private set ; }
                                                                                      
  /// <summary>
  /// The value is stored even when no polyline exists yet, and UpdateGeometry applies it when it
  /// creates the polyline.
  /// </summary>
  public Color   Color
  {
    get => _Color ;
    set
    {
      _Color = value ;

      if ( BoundingBox != null )
        BoundingBox.Color = _Color ;
    }
  }
  public int       LineWidth
  {
    get => _LineWidth ;
    set
    {
      _LineWidth = value ;

      if ( BoundingBox != null )
        BoundingBox.LineWidth = _LineWidth ;
    }
  }
  /// <summary>
  /// Unlike Color and LineWidth, Visible is reapplied on every UpdateGeometry, not just on
  /// creation.
  /// </summary>
  public bool      Visible
  {
    get => _Visible ;
    set
    {
      _Visible = value ;

      if ( BoundingBox != null )
        BoundingBox.Visible = _Visible ;
    }
  }                                                                                      

  public void Delete()
  {
    BoundingBox?.Delete() ;
    BoundingBox = null ;
  }
  public void UpdateGeometry()
  {
    if ( BoundingBox == null )
    {
      BoundingBox           = new OverlayPolyline3d( CreateVertices() ) ;
      BoundingBox.Color     = Color ;
      BoundingBox.LineWidth = LineWidth ;
    }
    else
    { BoundingBox.SetVertices( CreateVertices() ) ; }

    BoundingBox.Visible = Visible ;
  }
  /// <summary>
  /// Returns false and removes any drawn box when the element is null or invalid, or lacks either
  /// the local-bounds or the world-matrix method; otherwise it draws the box and returns true.
  /// </summary>
  public bool SetDimensions( IOfmlElement ofmlElement )
  {
    if ( ( ofmlElement == null ) || ( ! ofmlElement.IsValid ) )
    {
      Delete() ;
      return ( false ) ;
    }
    if ( ! ofmlElement.HasMember( BaseElement.GetLocalGeoBoundsMethod.Name ) )
    {
      Delete() ;
      return ( false ) ;
    }
    if ( ! ofmlElement.HasMember( Primitive._GetWorldMatrixMethod.Name ) )
    {
      Delete() ;
      return ( false ) ;
    }

    var transformationMatrix = ofmlElement.CallMethod( Primitive._GetWorldMatrixMethod.ToString() ).As<GeMatrix>() ;
        // The world matrix is transposed before use, and a null result becomes the identity, which
        // leaves the box untransformed.
        transformationMatrix = GeMatrix.Transpose( value : transformationMatrix ?? GeMatrix.Identity ) ;

    var dimensions = GetBoundingBox( ofmlElement : ofmlElement ) ;

    // Unreadable bounds don't fail the call: a box from GeVec3f(0.0f) to GeVec3f(1.0f) is drawn
    // and true is still returned.
    if ( dimensions == null )
    {
      dimensions = new Tuple<GeVec3f , GeVec3f>( new GeVec3f( 0.0f ) ,
                                                 new GeVec3f( 1.0f ) ) ;
    }

    SetDimensions( minimum              : dimensions.Item1.ToVec3d() ,
                   maximum              : dimensions.Item2.ToVec3d() ,
                   transformationMatrix : transformationMatrix ) ;

    return ( true ) ;
  }
  public void SetDimensions( GeVec3d minimum , GeVec3d maximum , GeMatrix transformationMatrix )
  {
    Minimum              = minimum ;
    Maximum              = maximum ;
    TransformationMatrix = transformationMatrix;
    
    UpdateGeometry();
  }

  /// <summary>
  /// Traces all twelve edges as one open polyline of 16 points. It walks the base 0→1→2→3→0, going
  /// up and back down the vertical edges at corners 1 to 3 on the way, then rises at corner 0 and
  /// circles the top 0→1→2→3→0. Those three vertical edges are therefore drawn twice.
  /// </summary>
  private GeVec3d[] CreateVertices()
  {
    var geometryVertices = new List<GeVec3d>
    {
      Bottom_0_Point ,
      Bottom_1_Point ,
      Top_1_Point    ,
      Bottom_1_Point ,
      Bottom_2_Point ,
      Top_2_Point    ,
      Bottom_2_Point ,
      Bottom_3_Point ,
      Top_3_Point    ,
      Bottom_3_Point ,
      Bottom_0_Point ,
      Top_0_Point    ,
      Top_1_Point    ,
      Top_2_Point    ,
      Top_3_Point    ,
      Top_0_Point
    };

    // Order matters: each point is first moved by the world transform in OFML coordinates, then
    // converted with SwitchOfmlCoordinateSystem.
    var transformedVertices = geometryVertices.Select( x => TransformationMatrix.Transform( x ) ) ;
    var screenVertices      = transformedVertices.Select( x => x.SwitchOfmlCoordinateSystem() ) ;

    var vertices = screenVertices.ToArray() ;

    return ( vertices ) ;
  }
  /// <summary>
  /// Calls the element's local-bounds method and converts the result to a (min, max) pair with
  /// ResultToBoundingBoxConverter; SetDimensions treats a null pair as missing bounds.
  /// </summary>
  private Tuple<GeVec3f, GeVec3f> GetBoundingBox( IOfmlElement ofmlElement )
  {
    return ofmlElement.CallMethod( BaseElement.GetLocalGeoBoundsMethod.ToString() ).As<Tuple<GeVec3f, GeVec3f>, ResultToBoundingBoxConverter>() ;
  }
}
