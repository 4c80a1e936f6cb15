/*
 * Adds no members; it only hands the MObject to xxScene.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiPlanning : brametra.found.xxScene
    {
        public OiPlanning(MObject mObject)
            : base(mObject)
        {

        }
    }
}
