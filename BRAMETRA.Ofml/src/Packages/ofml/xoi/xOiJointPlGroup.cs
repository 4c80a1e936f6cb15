/*
 * Adds no members; it only passes the MObject to xOiLRPlGroup.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public class xOiJointPlGroup : xOiLRPlGroup
    {
        public xOiJointPlGroup(MObject mObject)
            : base(mObject)
        {

        }
    }
}
