/*
 * Adds no members; it only forwards the MObject to OiPlElement.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{
    public class xOiPlElement : oi.OiPlElement
    {
        public xOiPlElement(MObject mObject)
            : base(mObject)
        {

        }
    }
}
