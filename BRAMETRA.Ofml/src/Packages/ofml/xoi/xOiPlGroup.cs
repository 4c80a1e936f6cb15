/*
 * Adds no members; it only forwards the MObject to xOiPlElement.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public class xOiPlGroup : xOiPlElement
    {
        public xOiPlGroup(MObject mObject)
            : base(mObject)
        {

        }
    }
}
