/*
 * Repeatable field attribute on DetailType members. It lists the OFML classes a detail type
 * applies to and the match function the mapping uses: exact type, inheritance or interface
 * category.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    internal class OfmlClassDetailsMappingAttribute : Attribute
    {
        internal OfmlClassDetailsMappingAttribute(OfmlClassTypeMatchFunction matchFunction, params Type[] types)
        {
            MatchFunction = matchFunction;
            Types = types;
        }

        #region Properties (2)

        internal OfmlClassTypeMatchFunction MatchFunction { get; }
        internal Type[] Types { get; }

        #endregion Properties
    }
}
