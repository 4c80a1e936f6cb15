/*
 * Adds no members; it only passes the MObject to OiPlElement.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{

    public class OiOdbPlElement : OiPlElement
    {
        public OiOdbPlElement(MObject mObject)
            : base(mObject)
        {

        }
    }
}
