/*
 * Adds no members; it only forwards the MObject to xOiBasePlanning.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    public class xOiPlanning : xOiBasePlanning
    {
        public xOiPlanning(MObject mObject)
            : base(mObject)
        {

        }
    }
}
