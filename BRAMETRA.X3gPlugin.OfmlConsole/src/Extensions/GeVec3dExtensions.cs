/*
 * Double-precision vector helpers: rotation by a quaternion and mapping to the OFML axis
 * convention.
 */
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class GeVec3dExtensions
    {
        public static GeVec3d Rotate(this GeVec3d point, GeQuat rotation) => GeMatrix.Rotate(rotation).Transform(point);

        /// <summary>
        /// Example: (1, 2, 3) becomes (1, -3, 2), with the old z negated as the new y.
        /// </summary>
        public static GeVec3d SwitchOfmlCoordinateSystem(this GeVec3d point) => new GeVec3d(point.x, point.z * -1.0, point.y); /*Switch y and z*/
    }
}
