/*
 * Wraps a sphere object whose radius is read and written through Cylinder's radius descriptors, so
 * it calls the same named methods as a cylinder.
 */
namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Sphere : Primitive
    {

        public Sphere(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        public float GetRadius()
        {
            return Cylinder.GetRadiusMethod.CallMethode(MObject.ObjRef);
        }

        public void SetRadius(float radius)
        {
            Cylinder.SetRadiusMethod.CallMethode(MObject.ObjRef, radius);
        }
    }
}
