/*
 * Extends Primitive with three groups of calls: hiding and showing, disabling and enabling CD, and
 * marking selectable or not selectable. Each group also has a query that returns a bool. Every
 * call forwards through a descriptor shared from BaseElement, so Top declares none of its own.
 */
namespace BRAMETRA.Ofml.Packages.brametra.afml
{
    public class Top : Primitive
    {
        public Top(DataTypes.MObject mObject)
            : base(mObject)
        {

        }
        public void Hide()
        {
            BaseElement.HideMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsHidden()
        {
            return BaseElement.IsHiddenMethod.CallMethode(MObject.ObjRef);
        }

        public void Show()
        {
            BaseElement.ShowMethod.CallMethode(MObject.ObjRef);
        }

        public void DisableCD()
        {
            BaseElement.DisableCDMethod.CallMethode(MObject.ObjRef);
        }
        public void EnableCD()
        {
            BaseElement.EnableCDMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsEnabledCD()
        {
            return BaseElement.IsEnabledCDMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsSelectable()
        {
            return BaseElement.IsSelectableMethod.CallMethode(MObject.ObjRef);
        }

        public void NotSelectable()
        {
            BaseElement.NotSelectableMethod.CallMethode(MObject.ObjRef);
        }

        public void Selectable()
        {
            BaseElement.SelectableMethod.CallMethode(MObject.ObjRef);
        }
    }
}
