namespace BRAMETRA.Ofml.DataTypes
{
    /// <summary>
    /// Reference to an OFML object of the scene, named by its object reference.
    /// </summary>
    public class MObject
    {
        public MObject(string objRef)
        {
            ObjRef = objRef;
        }

        public string ObjRef { get; }

        public override string ToString() => ObjRef;
    }
}
