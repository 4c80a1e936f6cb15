/*
 * Names a part type beneath xxComplex and adds nothing beyond its constructor.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public class xxPart : xxComplex
    {
        public xxPart(MObject mObject) : base(mObject)
        {
        }
    }
}
