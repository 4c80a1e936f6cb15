/*
 * Describes one named debug configuration: trace and detail levels, debug modes, a class filter
 * mode and the traced class names. The static helpers build a setting from a DefaultDebugSetting
 * enum member by reflecting on its attributes. GetDebugSetting calls GetDebugSettingName,
 * GetDebugSettingClasses and GetDebugSettings, and each of these looks up the member by its
 * ToString text and falls back to defaults when the member or attribute is absent. Equality,
 * hashing, DeepCopy and ToString all cover the same six values, so two settings that match on
 * every one of them compare equal.
 */
using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging
{
    public class DebugSetting : ModelBase, IManagableSetting, IDeepCopyable<DebugSetting>, IEquatable<DebugSetting>
    {
        /// <summary>
        /// Starts empty, but the constructor always passes a non-blank value to the setter.
        /// </summary>
        private string _Name = string.Empty;

        public int TraceLevel { get; set; } = 1;
        public int DetailLevel { get; set; } = 1;
        /// <summary>
        /// The reference is read-only, but the contents are changed in place, and Equals,
        /// GetHashCode and ToString read whatever the list currently holds.
        /// </summary>
        public List<string> Classes { get; } = new List<string>();

        public DebugSetting(string name)
        {
            // A null, empty or whitespace name becomes a fresh GUID in "N" format, 32 hex digits
            // without hyphens, so every setting gets a name.
            Name = string.IsNullOrWhiteSpace(name) ? Guid.NewGuid().ToString("N") : name;
        }
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                SetProperty(ref _Name, value, nameof(Name));
            }
        }
        public DebugModes Modes { get; set; }
        public DebugClassMode ClassMode { get; set; }

        public static DebugSetting GetDebugSetting(DefaultDebugSetting debugSetting)
        {
            string name = GetDebugSettingName(debugSetting);
            IEnumerable<string> classes = GetDebugSettingClasses(debugSetting);

            int traceLevel = 1;
            int detailLevel = 1;
            DebugModes modes = DebugModes.None;
            DebugClassMode debugClassMode = DebugClassMode.DebugAllClasses;
            // The return value is ignored: when the member has no DebugSettingAttribute, the out
            // values stay at 1, 1, 0 and 0.
            GetDebugSettings(debugSetting, out traceLevel, out detailLevel, out modes, out debugClassMode);

            // If no classes to trace, debug all classes
            if (classes.IsNullOrEmpty())
            {
                debugClassMode = DebugClassMode.DebugAllClasses;
            }
            DebugSetting newDebugSetting = new DebugSetting(name) { TraceLevel = traceLevel, DetailLevel = detailLevel, Modes = modes, ClassMode = debugClassMode };
            // Classes has no setter, so the list is filled after construction instead of in the
            // initializer.
            newDebugSetting.Classes.AddRange(classes);
            return newDebugSetting;
        }
        /// <summary>
        /// Gets the <see cref="DebugSetting"/> name from the given <paramref name="debugSetting"/>.
        /// </summary>
        /// <param name="debugSetting">Default debug setting</param>
        /// <returns>String name of the enum field, if set, otherwise the enum field</returns>
        public static string GetDebugSettingName(DefaultDebugSetting debugSetting)
        {
            // GetMember finds nothing when ToString yields no single member name, such as a
            // numeric value not defined in the enum, and then the text itself is returned.
            MemberInfo[] memInfo = debugSetting.GetType().GetMember(debugSetting.ToString());
            if (memInfo.IsNullOrEmpty())
            {
                return debugSetting.ToString();
            }

            object[] attributes = memInfo[0].GetCustomAttributes(typeof(DebugSettingNameAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return debugSetting.ToString();
            }

            // Only the first matching attribute counts, and a null Name also falls back to the
            // enum text.
            return (attributes[0] as DebugSettingNameAttribute)?.Name ?? debugSetting.ToString();
        }
        /// <summary>
        /// Gets the debug setting classes that are defined in the given <paramref name="debugSetting"/>
        /// </summary>
        /// <param name="debugSetting">Debug setting</param>
        /// <returns>List of classes, if defined in <paramref name="debugSetting"/>, otherwise empty list</returns>
        public static IEnumerable<string> GetDebugSettingClasses(DefaultDebugSetting debugSetting)
        {
            MemberInfo[] memInfo = debugSetting.GetType().GetMember(debugSetting.ToString());
            if (memInfo.IsNullOrEmpty())
            {
                return new List<string>();
            }

            object[] attributes = memInfo[0].GetCustomAttributes(typeof(DebugSettingClassesAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return new List<string>();
            }

            // The set merges the classes of every attribute and drops duplicates, so a class
            // listed twice appears once; the returned order follows set enumeration.
            HashSet<string> classes = new HashSet<string>();
            foreach(object attribute in attributes)
            {
                if(attribute is DebugSettingClassesAttribute debugSettingClassesAttribute)
                {
                    classes.AddRange(debugSettingClassesAttribute.Classes);
                }
            }
            return classes.ToList();
        }

        /// <summary>
        /// Returns true only when the member carries a DebugSettingAttribute, whose first instance
        /// supplies all four values; on false the outputs keep the defaults assigned below.
        /// </summary>
        public static bool GetDebugSettings(DefaultDebugSetting debugSetting, out int traceLevel, out int detailLevel, out DebugModes debugModes, out DebugClassMode debugClassMode)
        {
            traceLevel = 1;
            detailLevel = 1;
            debugModes = DebugModes.None;
            debugClassMode = DebugClassMode.DebugAllClasses;

            MemberInfo[] memInfo = debugSetting.GetType().GetMember(debugSetting.ToString());
            if (memInfo.IsNullOrEmpty())
            {
                return false;
            }

            object[] attributes = memInfo[0].GetCustomAttributes(typeof(DebugSettingAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return false;
            }

            DebugSettingAttribute debugSettingAttribute = attributes[0] as DebugSettingAttribute;
            if (debugSettingAttribute == null)
            {
                return false;
            }

            traceLevel = debugSettingAttribute.TraceLevel;
            detailLevel = debugSettingAttribute.DetailLevel;
            debugModes = debugSettingAttribute.Modes;
            debugClassMode = debugSettingAttribute.ClassMode;

            return true;
        }

        public static bool operator ==(DebugSetting setting1, DebugSetting setting2)
        {
            // Also covers two nulls, which compare equal.
            if (ReferenceEquals(setting1, setting2))
            {
                return true;
            }
            if (ReferenceEquals(setting1, null))
            {
                return false;
            }
            // Here setting2 may still be null, which Equals(DebugSetting) rejects.
            return setting1.Equals(setting2);
        }
        public static bool operator !=(DebugSetting setting1, DebugSetting setting2)
        {
            return !(setting1 == setting2);
        }
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            if(!(obj is DebugSetting))
            {
                return false;
            }
            if(ReferenceEquals(this, obj))
            {
                return true;
            }
            return Equals((DebugSetting)obj);
        }
        public bool Equals(DebugSetting other)
        {
            // This goes through the overloaded operator; for a non-null other it calls
            // other.Equals(null), which reaches the two-null case and returns false, so the check
            // ends without looping.
            if(other == null)
            {
                return false;
            }

            return          Name == other.Name
                    &&      TraceLevel == other.TraceLevel
                    &&      DetailLevel == other.DetailLevel
                    &&      Modes == other.Modes
                    &&      ClassMode == other.ClassMode
                    &&      Classes.Count == other.Classes.Count
                    &&      Classes.ContainsSameContent(other.Classes);

        }
        public override int GetHashCode()
        {
            // Hashes the same values Equals compares, with Classes passed as an array snapshot.
            return this.GetHashCode(Name, TraceLevel, DetailLevel, Modes, ClassMode, Classes.ToArray());
        }

        public DebugSetting DeepCopy()
        {
            DebugSetting deepCopy = new DebugSetting(Name)
            {
                TraceLevel = TraceLevel,
                DetailLevel = DetailLevel,
                Modes = Modes,
                ClassMode = ClassMode
            };
            // The copy gets its own list, so later changes to either Classes don't reach the
            // other; the class strings are shared, and strings cannot change.
            deepCopy.Classes.AddRange(Classes.ToArray());
            return deepCopy;
        }
        public override string ToString()
        {
            // Fields are pipe-separated and classes joined by semicolons, so a setting named Trace
            // with levels 2 and 3 and classes A and B starts "Trace|2|3|" and ends "|A;B".
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}", Name, TraceLevel, DetailLevel, Modes, ClassMode, string.Join(";", Classes));
        }
    }
}
