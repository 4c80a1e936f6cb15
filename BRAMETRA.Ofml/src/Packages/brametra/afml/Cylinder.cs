/*
 * Wraps a cylinder object and gets or sets its length and radius as floats. Each accessor forwards
 * through one static descriptor to a named method on the object that the wrapped MObject
 * references.
 */
namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Cylinder : Primitive
    {

        public Cylinder(DataTypes.MObject mObject)
            : base(mObject)
        {
        }

        public static readonly Method<float> GetLengthMethod = new Method<float>("getLength");
        public float GetLength()
        {
            return GetLengthMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Sphere reuses this descriptor and SetRadiusMethod for its own radius, so both classes
        /// call the same named methods.
        /// </summary>
        public static readonly Method<float> GetRadiusMethod = new Method<float>("getRadius");
        public float GetRadius()
        {
            return GetRadiusMethod.CallMethode(MObject.ObjRef);
        }

        public static readonly Method<DataTypes.OfmlVoid, float> SetLengthMethod = new Method<DataTypes.OfmlVoid, float>("setLength");
        public void SetLength(float length)
        {
            SetLengthMethod.CallMethode(MObject.ObjRef, length);
        }

        public static readonly Method<DataTypes.OfmlVoid, float> SetRadiusMethod = new Method<DataTypes.OfmlVoid, float>("setRadius");
        public void SetRadius(float radius)
        {
            SetRadiusMethod.CallMethode(MObject.ObjRef, radius);
        }
    }
}
