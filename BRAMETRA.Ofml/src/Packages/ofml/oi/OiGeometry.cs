/*
 * Common base for the geometry wrappers here; it only forwards the MObject to Top.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiGeometry : brametra.afml.Top
    {
        public OiGeometry(MObject mObject)
            : base(mObject)
        {

        }
    }
}
