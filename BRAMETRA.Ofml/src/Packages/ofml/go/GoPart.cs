/*
 * Names a part type beneath OiPart and adds nothing beyond its constructor; GoXLTrans, GoYLTrans
 * and GoZLTrans derive from it.
 */
namespace BRAMETRA.Ofml.Packages.ofml.go
{
    public class GoPart : BRAMETRA.Ofml.Packages.ofml.oi.OiPart
    {

        public GoPart(DataTypes.MObject mObject) : base(mObject)
        {
        }


    }
}
