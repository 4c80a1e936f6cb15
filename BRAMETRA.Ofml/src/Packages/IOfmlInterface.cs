/*
 * Common base exposing the MObject that an interface wrapper acts on.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public interface IOfmlInterface
    {
        MObject MObject { get; }
    }
}
