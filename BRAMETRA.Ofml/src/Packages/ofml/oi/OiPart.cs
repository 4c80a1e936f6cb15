/*
 * Adds no members; it only hands the MObject to xxPart.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiPart : brametra.found.xxPart
    {
        public OiPart(MObject mObject)
            : base(mObject)
        {

        }
    }
}
