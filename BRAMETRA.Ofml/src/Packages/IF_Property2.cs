/*
 * Second property interface, adding property classes, names, specs and group descriptions, and
 * using Property2State flags instead of PropertyState.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.oi;

namespace BRAMETRA.Ofml.Packages
{
    public interface IF_Property2 : IOfmlInterface
    {
        string GetPropClass(Symbol property);

        OfmlList<string> GetPropClasses();

        string GetPropDef2(Symbol property);

        string GetPropGroupDescriptions(string language);

        OfmlList<Symbol> GetPropKeys();

        string GetPropName(Symbol property);

        int GetPropPos(Symbol property);

        string GetPropSpec(Symbol property);

        /// <summary>
        /// Property2State is a flags enum, so one state can combine bits, for example 3 for Visible
        /// | Editable.
        /// </summary>
        Property2State GetPropState2(Symbol property);

        string GetPropTitle();

        OfmlResult GetPropValue2(Symbol property);

        bool HasProperties();

        bool HasProperty(Symbol property);

        void SetPropState2(Symbol property, Property2State state);

        /// <summary>
        /// Same signature as IF_Property.SetPropValue, so a class implementing both interfaces
        /// serves both with one method unless it implements one explicitly.
        /// </summary>
        bool SetPropValue(Symbol property, object value);
    }
}
