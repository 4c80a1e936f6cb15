/*
 * Single-precision versions of the vector rotation and the OFML axis mapping.
 */
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class GeVec3fExtensions
    {
        public static GeVec3f Rotate(this GeVec3f point, GeQuat rotation) => GeMatrix.Rotate(rotation).Transform(point);

        /// <summary>
        /// Example: (4, 5, 6) becomes (4, -6, 5); x is kept and the y and z axes are swapped with a
        /// sign flip.
        /// </summary>
        public static GeVec3f SwitchOfmlCoordinateSystem(this GeVec3f point) => new GeVec3f(point.x, point.z * -1.0f, point.y); /*Switch y and z*/
    }
}
