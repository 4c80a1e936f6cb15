/*
 * Wraps a frame object. Its dimensions go through Block's shared descriptors, while thickness has
 * its own get and set descriptors, and each call goes to the object that the wrapped MObject
 * references.
 */
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Frame : Primitive
    {
        public Frame(DataTypes.MObject mObject) : base(mObject)
        {
        }

        public GeVec3f GetDimensions()
        {
            return Block.GetDimensionsMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// The thickness descriptors belong to Frame alone, and no other class here uses them.
        /// </summary>
        public static readonly Method<float> GetThicknessMethod = new Method<float>("getThickness");
        public float GetThickness()
        {
            return GetThicknessMethod.CallMethode(MObject.ObjRef);
        }

        public void SetDimensions(GeVec3fArg dimensions)
        {
            Block.SetDimensionsMethod.CallMethode(MObject.ObjRef, dimensions);
        }
    
        public static readonly Method<DataTypes.OfmlVoid, float> SetThicknessMethod = new Method<DataTypes.OfmlVoid, float>("setThickness");
        public void SetThickness(float thickness)
        {
            SetThicknessMethod.CallMethode(MObject.ObjRef, thickness);
        }
    }
}
