/*
 * Names a scene type beneath xxComplex and adds nothing beyond its constructor.
 */
namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public class xxScene : xxComplex
    {

        public xxScene(DataTypes.MObject mObject)
            : base(mObject)
        {

        }
    }
}
