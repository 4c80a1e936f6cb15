/*
 * Adds no members; it only forwards the MObject to xOiPlGroup.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public class xOiLRPlGroup : xOiPlGroup
    {
        public xOiLRPlGroup(MObject mObject)
            : base(mObject)
        {

        }
    }
}
