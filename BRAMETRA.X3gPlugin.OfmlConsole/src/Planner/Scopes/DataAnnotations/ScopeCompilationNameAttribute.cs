/*
 * Gives an enum field a display name that GetScopeCompilationName returns instead of the field's
 * identifier; at most one is allowed per field.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ScopeCompilationNameAttribute : Attribute
    {
        /// <summary>
        /// The name is stored as given. A null name makes the lookup fall back to the identifier.
        /// </summary>
        public ScopeCompilationNameAttribute(string name) => Name = name;


        #region Properties...                                                                                         
        #region ...public                                                                                             
        #region Serializable                                                                                          
        public string Name { get; }
        #endregion
        #endregion
        #endregion
    }
}
