/*
 * Wraps the hierarchy and type queries of an OFML object: children, elements, father, root, class,
 * name and type checks, plus removal of a child. Each wrapper tests its static descriptor with
 * IsAvailable on MObject and calls it on MObject.ObjRef only if that passes. When a method is
 * unavailable, reference and string queries return null, boolean checks return false, and Remove
 * does nothing. BaseElement derives from this class.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public class MObjectElement : OfmlInterfaceElement, IF_MObject
    {
        /// <summary>
        /// Children and elements come back as MObject arrays; null means the method was
        /// unavailable, not that the list is empty.
        /// </summary>
        public static readonly Method<MObject[]> GetChildrenMethod = new Method<MObject[]>("getChildren");

        public static readonly Method<string> GetClassMethod = new Method<string>("getClass");

        public static readonly Method<MObject[]> GetElementsMethod = new Method<MObject[]>("getElements");

        public static readonly Method<MObject> GetFatherMethod = new Method<MObject>("getFather");

        public static readonly Method<string> GetNameMethod = new Method<string>("getName");

        public static readonly Method<MObject> GetRootMethod = new Method<MObject>("getRoot");

        public static readonly Method<OfmlType> GetTypeMethod = new Method<OfmlType>("getType");

        /// <summary>
        /// IsA takes an OfmlType and IsCat takes a Symbol; both yield false when their method is
        /// missing.
        /// </summary>
        public static readonly Method<bool, OfmlType> IsAMethod = new Method<bool, OfmlType>("isA");

        public static readonly Method<bool, Symbol> IsCatMethode = new Method<bool, Symbol>("isCat");

        public static readonly Method<OfmlVoid, MObject> RemoveMethod = new Method<OfmlVoid, MObject>("remove");

        public MObjectElement(MObject mObject) : base(mObject)
        {
        }

        public MObject[] GetChildren()
        {
            if (GetChildrenMethod.IsAvailable(MObject))
            {
                return GetChildrenMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public string GetClass()
        {
            if (GetClassMethod.IsAvailable(MObject))
            {
                return GetClassMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public MObject[] GetElements()
        {
            if (GetElementsMethod.IsAvailable(MObject))
            {
                return GetElementsMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public MObject GetFather()
        {
            if (GetFatherMethod.IsAvailable(MObject))
            {
                return GetFatherMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public string GetName()
        {
            if (GetNameMethod.IsAvailable(MObject))
            {
                return GetNameMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        /// <summary>
        /// The wrapper for getType is named GetOfmlType because a parameterless GetType would hide
        /// object.GetType.
        /// </summary>
        public OfmlType GetOfmlType()
        {
            if (GetTypeMethod.IsAvailable(MObject))
            {
                return GetTypeMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public MObject GetRoot()
        {
            if (GetRootMethod.IsAvailable(MObject))
            {
                return GetRootMethod.CallMethode(MObject.ObjRef);
            }
            return null;
        }

        public bool IsA(OfmlType type)
        {
            if (IsAMethod.IsAvailable(MObject))
            {
                return IsAMethod.CallMethode(MObject.ObjRef, type);
            }
            return false;
        }

        public bool IsCat(Symbol category)
        {
            if (IsCatMethode.IsAvailable(MObject))
            {
                return IsCatMethode.CallMethode(MObject.ObjRef, category);
            }
            return false;
        }

        /// <summary>
        /// Passes child to remove on this object's reference; nothing happens and nothing is
        /// reported when remove is unavailable.
        /// </summary>
        public void Remove(MObject child)
        {
            if (RemoveMethod.IsAvailable(MObject))
            {
                RemoveMethod.CallMethode(MObject.ObjRef, child);
            }
        }
    }
}
