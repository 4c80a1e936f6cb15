/*
 * Property access for a wrapped OFML object: listing keys, definitions, positions, title and
 * values, and reading or setting each property's state.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.found;

namespace BRAMETRA.Ofml.Packages
{
    public interface IF_Property : IOfmlInterface
    {
        string GetProperties();

        string GetPropertyDef(Symbol property);

        OfmlList<Symbol> GetPropertyKeys();

        int GetPropertyPos(Symbol property);

        /// <summary>
        /// Nullable because ResultToNullablePropertyStateConverter maps anything other than -1, 0
        /// or 1 to null.
        /// </summary>
        PropertyState? GetPropState(Symbol property);

        string GetPropTitle();

        OfmlResult GetPropValue(Symbol property);

        bool HasProperties();

        bool HasProperty(Symbol property);

        void SetPropState(Symbol property, PropertyState state);

        bool SetPropValue(Symbol property, object value);
    }
}
