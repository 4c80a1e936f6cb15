/*
 * Wraps the base article object and adds article, property, hierarchy, rotation and selection
 * calls on top of Top. Most members forward to descriptors shared from ArticleElement,
 * PropertyElement, Property2Element, MObjectElement and BaseElement; only the three per-axis
 * rotation setters declare their own. Each call passes the wrapped MObject's reference first, then
 * the member's own arguments.
 */
using BRAMETRA.Ofml.Packages.brametra.afml;
using X3g.Plugin;
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages.brametra.found
{
    public class xxBase : Top
    {
        public xxBase(DataTypes.MObject mObject)
            : base(mObject)
        {

        }

        public string GetArticleFeatures(string language)
        {
            return ArticleElement.GetArticleFeaturesMethod.CallMethode(MObject.ObjRef, language);
        }

        public string GetArticleParams()
        {
            return ArticleElement.GetArticleParamsMethod.CallMethode(MObject.ObjRef);
        }

        public string GetArticleSpec()
        {
            return ArticleElement.GetArticleSpecMethod.CallMethode(MObject.ObjRef);
        }

        public OfmlHash GetDynamicProps()
        {
            // Unlike the other getters, this one does not use CallMethode. It builds the method's
            // expression for the object and wraps it in a new OfmlHash, so each call yields a
            // separate hash.
            return new OfmlHash(BaseElement.GetDynamicPropsMethode.ToExpression(this.MObject.ObjRef)); 
        }

        public string GetPropClass(Symbol property)
        {
            return Property2Element.GetPropClassMethod.CallMethode(MObject.ObjRef, property);
        }

        public OfmlList<string> GetPropClasses()
        {
            // Property classes and keys come from Property2Element here, while GetPropertyKeys
            // below fetches its list through PropertyElement's descriptor.
            return Property2Element.GetPropClassesMethod.CallMethode(MObject.ObjRef);
        }

        public OfmlList<Symbol> GetPropKeys()
        {
            return Property2Element.GetPropKeysMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// The result is nullable, so callers must handle a missing value before using it.
        /// </summary>
        public PropertyState? GetPropState(Symbol property)
        {
            return PropertyElement.GetPropStateMethod.CallMethode(MObject.ObjRef, property);
        }
        
        public string GetPropTitle()
        {
            return PropertyElement.GetPropTitleMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Returns a <see cref="OfmlResult{T}"/> for the given property.
        /// No undefined vars in the return value are possible.
        /// </summary>
        /// <param name="property">PropertyKey for wished Value</param>
        /// <returns><see cref="OfmlResult{T}"/>T can be of <see cref="int"/>, <see cref="string"/>, <see cref="Symbol"/>, <see cref="OfmlList{T}"/> or a <see cref="OfmlHash"/>.
        /// </returns>
        public OfmlResult GetPropValue(Symbol property)
        {
            return PropertyElement.GetPropValueMethod.CallMethode(MObject.ObjRef, property);
        }

        public Symbol GetProgram()
        {
            return ArticleElement.GetProgramMethod.CallMethode(MObject.ObjRef);
        }

        public OfmlList<Symbol> GetPropertyKeys()
        {
            return PropertyElement.GetPropertyKeysMethod.CallMethode(MObject.ObjRef);
        }

        public string GetPropertyDef(Symbol property)
        {
            return PropertyElement.GetPropertyDefMethod.CallMethode(MObject.ObjRef, property);
        }

        public int GetPropertyPos(Symbol property)
        {
            return PropertyElement.GetPropertyPosMethod.CallMethode(MObject.ObjRef, property);
        }

        public string GetProperties()
        {
            return PropertyElement.GetPropertiesMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Returns the root as a bare MObject, not a wrapper, so callers wrap it before using these
        /// calls on it.
        /// </summary>
        public MObject GetRoot()
        {
            return MObjectElement.GetRootMethod.CallMethode(MObject.ObjRef);
        }

        /// <summary>
        /// Each axis has its own descriptor and method name, separate from the descriptor behind
        /// the Axes-based Rotate inherited from Primitive.
        /// </summary>
        public static readonly Method<OfmlVoid, float> SetXRotMethod = new Method<OfmlVoid, float>("setXRot");
        public void SetXRot(float rotation)
        {
            SetXRotMethod.CallMethode(MObject.ObjRef, rotation);
        }

        public static readonly Method<OfmlVoid, float> SetYRotMethod = new Method<OfmlVoid, float>("setYRot");
        public void SetYRot(float rotation)
        {
            SetYRotMethod.CallMethode(MObject.ObjRef, rotation);
        }

        public static readonly Method<OfmlVoid, float> SetZRotMethod = new Method<OfmlVoid, float>("setZRot");
        public void SetZRot(float rotation)
        {
            SetZRotMethod.CallMethode(MObject.ObjRef, rotation);
        }


        /// <summary>
        /// Asks the object itself for its type at run time, unlike Primitive's static GetOfmlType
        /// lookups, which derive a name from a CLR type without touching any object.
        /// </summary>
        public OfmlType GetOfmlType()
        {
            return MObjectElement.GetTypeMethod.CallMethode(MObject.ObjRef);
        }

        public bool HasProperties()
        {
            return PropertyElement.HasPropertiesMethod.CallMethode(MObject.ObjRef);
        }

        public bool HasProperty(Symbol property)
        {
            return PropertyElement.HasPropertyMethod.CallMethode(MObject.ObjRef, property);
        }

        public void HierSelectable()
        {
            BaseElement.HierSelectableMethod.CallMethode(MObject.ObjRef);
        }

        public bool IsCat(Symbol category)
        {
            return MObjectElement.IsCatMethode.CallMethode(MObject.ObjRef, category);
        }

        public CutableMode IsCutable()
        {
            return BaseElement.IsCutableMethod.CallMethode(MObject.ObjRef);
        }

        public void NotHierSelectable()
        {
            BaseElement.NotHierSelectableMethod.CallMethode(MObject.ObjRef);
        }

        public void SetCutable(CutableMode mode)
        {
            BaseElement.SetCutableMethod.CallMethode(MObject.ObjRef, mode);
        }

        /// <summary>
        /// Takes a non-nullable PropertyState, although GetPropState returns a nullable one.
        /// </summary>
        public void SetPropState(Symbol property, PropertyState state)
        {
            PropertyElement.SetPropStateMethod.CallMethode(MObject.ObjRef, property, state);
        }

        /// <summary>
        /// Returns the bool that the descriptor yields. The value is passed as object, so
        /// converting it is left to the descriptor.
        /// </summary>
        public bool SetPropValue(Symbol property, object value)
        {
            return PropertyElement.SetPropValueMethod.CallMethode(MObject.ObjRef, property, value);
        }
    }
}
