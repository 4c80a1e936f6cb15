/*
 * Wraps the base-level operations of an OFML object in typed C# methods, so callers need not name
 * script methods themselves. Each static descriptor below pairs a script method name with its
 * result type and any argument types. Each wrapper first asks its descriptor whether the method is
 * available on MObject, and only then calls it on MObject.ObjRef. When the method is unavailable,
 * actions do nothing and queries return a fixed fallback, so a caller cannot tell a missing method
 * from a real result equal to that fallback. Deriving from MObjectElement adds that class's
 * hierarchy and type queries.
 */
using BRAMETRA.Ofml.Converters.Result;
using BRAMETRA.Ofml.DataTypes;
using System;
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages
{
    public class BaseElement : MObjectElement, IF_Base
    {
        /// <summary>
        /// Static descriptors are shared by every instance. The string is the script method name,
        /// and the first type argument is the result type, with OfmlVoid for methods that return
        /// nothing.
        /// </summary>
        public static readonly Method<OfmlVoid> DisableCDMethod = new Method<OfmlVoid>("disableCD");

        public static readonly Method<OfmlVoid> EnableCDMethod = new Method<OfmlVoid>("enableCD");

        public static readonly Method<Tuple<GeVec3f, GeVec3f>> GetLocalBoundsMethod = new Method<Tuple<GeVec3f, GeVec3f>>("getLocalBounds");

        public static readonly Method<Tuple<GeVec3f, GeVec3f>> GetLocalGeoBoundsMethod = new Method<Tuple<GeVec3f, GeVec3f>>("getLocalGeoBounds");

        public static readonly Method<GeVec3f> GetPositionMethod = new Method<GeVec3f>("getPosition");

        /// <summary>
        /// Takes one Axes argument naming the axis whose rotation is read.
        /// </summary>
        public static readonly Method<float, brametra.afml.Axes> GetRotationMethod = new Method<float, brametra.afml.Axes>("getRotation");

        public static readonly Method<brametra.afml.Axes> GetRtAxisMethod = new Method<brametra.afml.Axes>("getRtAxis");

        public static readonly Method<brametra.afml.Axes> GetTrAxisMethod = new Method<brametra.afml.Axes>("getTrAxis");

        public static readonly Method<Tuple<GeVec3f, GeVec3f>> GetWorldBoundsMethod = new Method<Tuple<GeVec3f, GeVec3f>>("getWorldBounds");

        public static readonly Method<Tuple<GeVec3f, GeVec3f>> GetWorldGeoBoundsMethod = new Method<Tuple<GeVec3f, GeVec3f>>("getWorldGeoBounds");

        public static readonly Method<OfmlVoid> HideMethod = new Method<OfmlVoid>("hide");

        public static readonly Method<OfmlVoid> HierSelectableMethod = new Method<OfmlVoid>("hierSelectable");

        /// <summary>
        /// The result is a CutableMode value rather than a bool.
        /// </summary>
        public static readonly Method<brametra.found.CutableMode> IsCutableMethod = new Method<brametra.found.CutableMode>("isCutable");

        public static readonly Method<bool> IsEnabledCDMethod = new Method<bool>("isEnabledCD");

        public static readonly Method<bool> IsHiddenMethod = new Method<bool>("isHidden");

        public static readonly Method<bool> IsSelectableMethod = new Method<bool>("isSelectable");

        public static readonly Method<OfmlVoid, brametra.afml.GeVec3fArg> MoveToMethod = new Method<OfmlVoid, brametra.afml.GeVec3fArg>("moveTo");

        public static readonly Method<OfmlVoid> NotHierSelectableMethod = new Method<OfmlVoid>("notHierSelectable");

        public static readonly Method<OfmlVoid> NotSelectableMethod = new Method<OfmlVoid>("notSelectable");

        public static readonly Method<OfmlVoid, brametra.afml.Axes, float> RotateMethod = new Method<OfmlVoid, brametra.afml.Axes, float>("rotate");

        public static readonly Method<OfmlVoid> SelectableMethod = new Method<OfmlVoid>("selectable");

        public static readonly Method<OfmlVoid, brametra.found.CutableMode> SetCutableMethod = new Method<OfmlVoid, brametra.found.CutableMode>("setCutable");

        public static readonly Method<OfmlVoid, brametra.afml.GeVec3fArg> SetPositionMethod = new Method<OfmlVoid, brametra.afml.GeVec3fArg>("setPosition");

        /// <summary>
        /// The axis setters take int while the matching getters return Axes, so SetRtAxis and
        /// SetTrAxis cast the enum before calling.
        /// </summary>
        public static readonly Method<OfmlVoid, int> SetRtAxisMethod = new Method<OfmlVoid, int>("setRtAxis");

        public static readonly Method<OfmlVoid, int> SetTrAxisMethod = new Method<OfmlVoid, int>("setTrAxis");

        public static readonly Method<OfmlVoid> ShowMethod = new Method<OfmlVoid>("show");

        public static readonly Method<OfmlVoid, brametra.afml.GeVec3fArg> TranslateMethod = new Method<OfmlVoid, brametra.afml.GeVec3fArg>("translate");

        /// <summary>
        /// These non-generic descriptors return a raw result that is checked for void and then
        /// turned into an OfmlHash through ToExpression.
        /// </summary>
        internal static readonly Method GetDynamicPropsMethode = new Method("getDynamicProps");

        internal static readonly Method GetOdbInfoMethode = new Method("getOdbInfo");

        /// <summary>
        /// Holds no state of its own; every call goes through the MObject passed to the base class.
        /// </summary>
        public BaseElement(MObject mObject) : base(mObject)
        {
        }

        /// <summary>
        /// Like every action below, this skips silently when the method is unavailable, so the call
        /// gives no sign whether anything happened.
        /// </summary>
        public void DisableCD()
        {
            if (DisableCDMethod.IsAvailable(MObject))
            {
                DisableCDMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void EnableCD()
        {
            if (EnableCDMethod.IsAvailable(MObject))
            {
                EnableCDMethod.CallMethode(MObject.ObjRef);
            }
        }

        public OfmlHash GetDynamicProps()
        {
            if (GetDynamicPropsMethode.IsAvailable(MObject))
            {
                // This result is used only to test for void; the hash is built from the expression
                // that ToExpression yields for the same object reference.
                OfmlResult ofmlResult = GetDynamicPropsMethode.CallMethode(MObject.ObjRef);

                if (!ofmlResult.IsVoid)
                {
                    return new OfmlHash(GetDynamicPropsMethode.ToExpression(MObject.ObjRef));
                }
            }            
            // Null covers both an unavailable method and a void result.
            return null;
        }

        public Tuple<GeVec3f, GeVec3f> GetLocalBounds()
        {
            if (GetLocalBoundsMethod.IsAvailable(MObject))
            {
                // The converter type argument turns the script result into a pair of vectors; like
                // the other bounds queries, this returns null when the method is unavailable.
                return GetLocalBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(MObject.ObjRef);
            }
            return null;
        }

        public Tuple<GeVec3f, GeVec3f> GetLocalGeoBounds()
        {
            if (GetLocalGeoBoundsMethod.IsAvailable(MObject))
            {
                return GetLocalGeoBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(MObject.ObjRef);
            }
            return null;
        }

        public OfmlHash GetOdbInfo()
        {
            if (GetOdbInfoMethode.IsAvailable(MObject))
            {
                OfmlResult ofmlResult = GetOdbInfoMethode.CallMethode(MObject.ObjRef);

                if (!ofmlResult.IsVoid)
                {
                    return new OfmlHash(GetOdbInfoMethode.ToExpression(MObject.ObjRef));
                }
            }
            return null;
        }

        /// <summary>
        /// Falls back to a default-constructed GeVec3f when getPosition is unavailable, unlike the
        /// bounds queries, which return null.
        /// </summary>
        public GeVec3f GetPosition()
        {
            if (GetPositionMethod.IsAvailable(MObject))
            {
                return GetPositionMethod.CallMethode(MObject.ObjRef);
            }
            else return new GeVec3f();
        }

        public float GetRotation(brametra.afml.Axes axis)
        {
            if (GetRotationMethod.IsAvailable(MObject))
            {
                return GetRotationMethod.CallMethode(MObject.ObjRef, axis);
            }
            // Returns zero both for an unavailable method and for an axis with no rotation.
            return 0;
        }

        public brametra.afml.Axes GetRtAxis()
        {
            if (GetRtAxisMethod.IsAvailable(MObject))
            {
                return GetRtAxisMethod.CallMethode(MObject.ObjRef);
            }
            // Axes.None is the fallback when getRtAxis is unavailable; GetTrAxis does the same.
            return brametra.afml.Axes.None;
        }

        public brametra.afml.Axes GetTrAxis()
        {
            if (GetTrAxisMethod.IsAvailable(MObject))
            {
                return GetTrAxisMethod.CallMethode(MObject.ObjRef);
            }
            return brametra.afml.Axes.None;
        }

        public Tuple<GeVec3f, GeVec3f> GetWorldBounds()
        {
            if (GetWorldBoundsMethod.IsAvailable(MObject))
            {
                return GetWorldBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(MObject.ObjRef);
            }
            return null;
        }

        public Tuple<GeVec3f, GeVec3f> GetWorldGeoBounds()
        {
            if (GetWorldGeoBoundsMethod.IsAvailable(MObject))
            {
                return GetWorldGeoBoundsMethod.CallMethode<ResultToBoundingBoxConverter>(MObject.ObjRef);
            }
            return null;
        }

        public void Hide()
        {
            if (HideMethod.IsAvailable(MObject))
            {
                HideMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void HierSelectable()
        {
            if (HierSelectableMethod.IsAvailable(MObject))
            {
                HierSelectableMethod.CallMethode(MObject.ObjRef);
            }
        }

        public brametra.found.CutableMode IsCutable()
        {
            if (IsCutableMethod.IsAvailable(MObject))
            {
                return IsCutableMethod.CallMethode(MObject.ObjRef);
            }
            // The fallback when isCutable is unavailable is NotDeletable.
            return brametra.found.CutableMode.NotDeletable;
        }

        public bool IsEnabledCD()
        {
            if (IsEnabledCDMethod.IsAvailable(MObject))
            {
                return IsEnabledCDMethod.CallMethode(MObject.ObjRef);
            }
            // Returns false when isEnabledCD is unavailable, so CD then reads as disabled.
            return false;
        }

        public bool IsHidden()
        {
            if (IsHiddenMethod.IsAvailable(MObject))
            {
                return IsHiddenMethod.CallMethode(MObject.ObjRef);
            }
            // False here means either not hidden or an unavailable method.
            return false;
        }

        public bool IsSelectable()
        {
            if (IsSelectableMethod.IsAvailable(MObject))
            {
                return IsSelectableMethod.CallMethode(MObject.ObjRef);
            }
            return false;
        }

        /// <summary>
        /// Passes the world position through unchanged. MoveTo, SetPosition and Translate all take
        /// a GeVec3fArg and differ only in the script method they call.
        /// </summary>
        public void MoveTo(brametra.afml.GeVec3fArg worldPosition)
        {
            if (MoveToMethod.IsAvailable(MObject))
            {
                MoveToMethod.CallMethode(MObject.ObjRef, worldPosition);
            }
        }

        public void NotHierSelectable()
        {
            if (NotHierSelectableMethod.IsAvailable(MObject))
            {
                NotHierSelectableMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void NotSelectable()
        {
            if (NotSelectableMethod.IsAvailable(MObject))
            {
                NotSelectableMethod.CallMethode(MObject.ObjRef);
            }
        }

        /// <summary>
        /// The axis comes before the arc, matching the order of the descriptor's argument types.
        /// </summary>
        public void Rotate(brametra.afml.Axes axis, float arc)
        {
            if (RotateMethod.IsAvailable(MObject))
            {
                RotateMethod.CallMethode(MObject.ObjRef, axis, arc);
            }
        }

        public void Selectable()
        {
            if (SelectableMethod.IsAvailable(MObject))
            {
                SelectableMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void SetCutable(brametra.found.CutableMode mode)
        {
            if (SetCutableMethod.IsAvailable(MObject))
            {
                SetCutableMethod.CallMethode(MObject.ObjRef, mode);
            }
        }

        public void SetPosition(brametra.afml.GeVec3fArg position)
        {
            if (SetPositionMethod.IsAvailable(MObject))
            {
                SetPositionMethod.CallMethode(MObject.ObjRef, position);
            }
        }

        public void SetRtAxis(brametra.afml.Axes axes)
        {
            if (SetRtAxisMethod.IsAvailable(MObject))
            {
                // The cast is needed because SetRtAxisMethod is declared with an int argument.
                SetRtAxisMethod.CallMethode(MObject.ObjRef, (int)axes);
            }
        }

        public void SetTrAxis(brametra.afml.Axes axes)
        {
            if (SetTrAxisMethod.IsAvailable(MObject))
            {
                SetTrAxisMethod.CallMethode(MObject.ObjRef, (int)axes);
            }
        }

        public void Show()
        {
            if (ShowMethod.IsAvailable(MObject))
            {
                ShowMethod.CallMethode(MObject.ObjRef);
            }
        }

        public void Translate(brametra.afml.GeVec3fArg offset)
        {
            if (TranslateMethod.IsAvailable(MObject))
            {
                TranslateMethod.CallMethode(MObject.ObjRef, offset);
            }
        }
    }
}
