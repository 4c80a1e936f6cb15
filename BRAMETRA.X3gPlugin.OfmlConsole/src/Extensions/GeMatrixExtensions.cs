/*
 * Pulls one component out of a GeMatrix by decomposing it and discarding the other outputs, so
 * each call performs a full decomposition.
 */
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Extensions
{
    public static class GeMatrixExtensions
    {
        public static GeQuat GetRotation(this GeMatrix matrix)
        {
            // The rotation is the second output of Decompose; the first output is the translation.
            matrix.Decompose(out GeVec3d _, out GeQuat rotation, out GeVec3d _, out GeQuat _);
            return rotation;
        }

        public static GeVec3d GetTranslation(this GeMatrix matrix)
        {
            matrix.Decompose(out var translation, out GeQuat _, out GeVec3d _, out GeQuat _);
            return translation;
        }
    }
}
