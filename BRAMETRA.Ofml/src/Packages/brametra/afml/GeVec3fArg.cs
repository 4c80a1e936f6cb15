/*
 * Carries a vector as a method argument. It keeps the given GeVec3f and an OfmlVector of its x, y
 * and z, both built once at construction, and ToString renders the OfmlVector.
 */
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class GeVec3fArg
    {
        public GeVec3fArg(GeVec3f vector)
        {
            this.Vector = vector;
            this.OfmlVector = new OfmlVector<float>() { vector.x, vector.y, vector.z };
        }

        public GeVec3f Vector { get; }
        public OfmlVector<float> OfmlVector { get; }

        public override string ToString() => this.OfmlVector.ToString();
    }
}
