/*
 * Lets enum fields name the scopes a compilation contains, together with the Loggable and Suppress
 * flags for those scopes. ScopeCompilation.GetScopeSettings reads every instance on a field and
 * turns each scope name into a ScopeSetting. Several instances are allowed per field, so one field
 * can group scopes with different flag values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class ScopeCompilationAttribute : Attribute
    {
        #region Constructors                                                                                          
        public ScopeCompilationAttribute(string scope, params string[] scopes)
        {
            // Seeding a set with the first scope and unioning the rest drops duplicates and keeps
            // first-seen order, e.g. ("a", "b", "a") yields ["a", "b"].
            var fullScopes = new HashSet<string> { scope };
            Scopes = fullScopes.Union(scopes).ToList();
        }


        /// <summary>
        /// Converts each KnownPlannerScope to its name with ScopeSetting.GetScopeName and delegates
        /// to the string constructor.
        /// </summary>
        public ScopeCompilationAttribute(KnownPlannerScope scope, params KnownPlannerScope[] scopes)
            : this(ScopeSetting.GetScopeName(scope),
                  scopes.Select(x => ScopeSetting.GetScopeName(x)).ToArray())
        { }
        #endregion


        #region Properties...                                                                                         
        #region ...public                                                                                             
        #region Serializable                                                                                          
        public IEnumerable<string> Scopes { get; }

        /// <summary>
        /// Both flags default to true and are copied into every ScopeSetting built from this
        /// attribute.
        /// </summary>
        public bool Loggable { set; get; } = true;

        public bool Suppress { set; get; } = true;
        #endregion
        #endregion
        #endregion
    }
}
