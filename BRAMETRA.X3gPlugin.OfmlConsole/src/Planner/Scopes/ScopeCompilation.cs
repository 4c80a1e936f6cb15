/*
 * Holds a named, editable set of ScopeSettings, built either from a DefaultPlannerScopeCompilation
 * value or from explicit settings. For enum values, reflection finds the value's field and reads
 * its name attribute and scope attributes. GetSetting looks for an exact name first and can then
 * fall back to names containing '*', which it turns into anchored regular expressions. DeepCopy
 * duplicates every setting so that edits to the copy leave the source untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes.DataAnnotations;
using System.Text.RegularExpressions;
using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes
{
    public class ScopeCompilation : SettingsManager<ScopeSetting>, IManagableSetting, IDeepCopyable<ScopeCompilation>
    {
        #region Constructors                                                                                          
        public ScopeCompilation(string name)
            : this(name, null)
        { }

        public ScopeCompilation(string name, IEnumerable<ScopeSetting> scopeSettings)
            : base(scopeSettings)
        {
            // Specifiying empty name will result in a random scope compilation name.
            Name = (string.IsNullOrWhiteSpace(name)) ? Guid.NewGuid().ToString("N") : name;
        }
        #endregion
        

        #region Properties...                                                                                         
        #region ...implements IManagableSetting                                                                       
        #region Serializable                                                                                          
        public string Name
        {
            get { return _Name; }
            set
            {
                SetProperty(ref _Name, value, nameof(Name));
            }
        }
        private string _Name = string.Empty; 
        #endregion
        #endregion
        #endregion
  

        #region Methods...                                                                                            
        #region ...public                                                                                             
        #region ...static                                                                                               
        /// <summary>
        /// Settings are ordered by Name before the constructor receives them, so default
        /// compilations list their scopes alphabetically.
        /// </summary>
        public static ScopeCompilation GetScopeCompilation(DefaultPlannerScopeCompilation plannerScopeCompilation)
        {
            var name = GetScopeCompilationName(plannerScopeCompilation);
            var scope = GetScopeSettings(plannerScopeCompilation)
                .OrderBy(x => x.Name);

            return new ScopeCompilation(name, scope);
        }

       
        public static string GetScopeCompilationName(DefaultPlannerScopeCompilation plannerScopeCompilation)
        {
            // GetMember on the value's ToString finds the enum field. For a value that is not a
            // defined member, ToString yields digits, no member is found, and that text is
            // returned as the name.
            var memberInfo = plannerScopeCompilation.GetType().GetMember(plannerScopeCompilation.ToString());
            if (memberInfo.IsNullOrEmpty()) return plannerScopeCompilation.ToString();

            var attrs = memberInfo[0].GetCustomAttributes(typeof(ScopeCompilationNameAttribute), false);
            if (attrs.IsNullOrEmpty()) return plannerScopeCompilation.ToString();

            // Falls back to the identifier when the attribute carries a null Name.
            return (attrs[0] as ScopeCompilationNameAttribute)?.Name ?? plannerScopeCompilation.ToString();
        }


        /// <summary>
        /// Returns an empty list when the value has no field or no ScopeCompilationAttribute.
        /// Otherwise it returns one setting per distinct scope name across all attributes.
        /// </summary>
        public static IEnumerable<ScopeSetting> GetScopeSettings(DefaultPlannerScopeCompilation plannerScopeCompilation)
        {
            var memberInfo = plannerScopeCompilation.GetType().GetMember(plannerScopeCompilation.ToString());
            if (memberInfo.IsNullOrEmpty()) return new List<ScopeSetting>();

            var attrs = memberInfo[0].GetCustomAttributes(typeof(ScopeCompilationAttribute), false);
            if (attrs.IsNullOrEmpty()) return new List<ScopeSetting>();


            // NOTE: Uses a dictionary to remove potential scope duplicates...
            var scopeCompilationSettings = new Dictionary<string, ScopeSetting>();
            foreach (var attr in attrs)
            {
                if (attr is ScopeCompilationAttribute scopeCompilationAttr)
                {
                    foreach (var scope in scopeCompilationAttr.Scopes)
                    {
                        var scopeSetting = new ScopeSetting(scope,
                            loggable: scopeCompilationAttr.Loggable,
                            suppress: scopeCompilationAttr.Suppress);
                        // Assigning through the indexer overwrites instead of throwing. When two
                        // attributes list the same scope, the setting read last decides Loggable
                        // and Suppress.
                        scopeCompilationSettings[scope] = scopeSetting;
                    }
                }
            }

            return scopeCompilationSettings.Values;
        }
        #endregion


        /// <summary>
        /// Exact lookup uses the base GetSetting. Wildcard matching runs only when it is enabled
        /// and the exact lookup found nothing, which is what the condition below reduces to.
        /// </summary>
        public ScopeSetting GetSetting(string settingName, bool useWildcardMatching)
        {
            // Search 'settingsName' in 'this' Settings ('ScopeSettings').
            ScopeSetting setting = GetSetting(settingName);
            if (!useWildcardMatching || (useWildcardMatching && setting != null))
            {
                return setting;
            }


            // 'settingName' could not be found. Apply wildcard matching to find setting with wildcards.
            foreach (var scopeSetting in Settings.Where(x => x.Name.Contains('*')))
            {
                // Convert this Scope Setting Name into a regex pattern.
                // i. 'Replace(".", "\\.")' escapes all occurences of '.' in the scope name so that they match literally in regex.
                // ii. 'Replace("*", ".*")' replaces all wildcards in scope names with '.*' (i.e. a dot followed by a star for regex eval).
                var pattern = scopeSetting.Name.Replace(".", "\\.").Replace("*", ".*")
                                               .Replace("[", "\\[").Replace("]", "\\]");
                // Example: "ofml.*" becomes "^ofml\..*$", which matches "ofml.oi" but not "ofmlx".
                // The first wildcard setting in Settings order that matches is returned.
                var regex = new Regex("^" + pattern + "$", RegexOptions.Compiled); 

                if (regex.IsMatch(settingName))
                {
                    return scopeSetting;
                }
            }

            // Null means neither an exact nor a wildcard match was found.
            return null;
        }


        public bool TryGetSetting(string settingName, bool useWildcardMatching, out ScopeSetting setting)
        {
            setting = GetSetting(settingName, useWildcardMatching);
            // Same lookup as GetSetting; the bool only reports whether the result is non-null.
            return setting != null;
        }


        public override string ToString() => Name;
        #endregion


        #region ...implements IDeepCopyable                                                                           
        public ScopeCompilation DeepCopy()
        {
            // Each setting is copied, so changes to the copy's settings do not reach this
            // instance.
            var scopeSettings = Settings.Select(x => x.DeepCopy()).ToList();
            return new ScopeCompilation(Name, scopeSettings);
        }
        #endregion
        #endregion
    }
}
