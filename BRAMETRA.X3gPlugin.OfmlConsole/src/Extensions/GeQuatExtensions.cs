/*
 * Rotation helpers that work through rotation matrices. Each quaternion is turned into a matrix,
 * the matrices are inverted or multiplied, and the result is decomposed back into a quaternion
 * with GetRotation.
 */
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class GeQuatExtensions
    {
        public static GeQuat GetReverseRotation(this GeQuat rotation)
        {
            var matrix = GeMatrix.Rotate(rotation);
            GeMatrix invMat = GeMatrix.Invert(matrix);
            return invMat.GetRotation();
        }

        public static GeQuat Rotate(this GeQuat currentRotation, GeQuat rotation)
        {
            var quatMatrix = GeMatrix.Rotate(currentRotation);
            var local2WorldMatrix = GeMatrix.Rotate(rotation);
            // The operand order decides which rotation is applied first. Swapping the operands
            // gives a different result for rotations that do not commute.
            var worldInstMatrix = quatMatrix.PostMult(local2WorldMatrix); //https://forum.unity.com/threads/preserving-desired-world-position-when-changing-parent.181507/#post-1331112
            return worldInstMatrix.GetRotation();
        }

        /// <summary>
        /// Converts through Euler angles, using the same axis swap that applies to vectors.
        /// </summary>
        public static GeQuat SwitchOfmlCoordinateSystem(this GeQuat rotation) => GeQuat.Euler(rotation.GetEuler().SwitchOfmlCoordinateSystem());
    }
}
