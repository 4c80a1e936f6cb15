/*
 * Attaches a list of class names to a field; several instances may be placed on the same field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class DebugSettingClassesAttribute : Attribute
    {
        public DebugSettingClassesAttribute(string className, params string[] classes)
        {
            var set = new HashSet<string> { className };
            // Duplicates are dropped and className comes first, so ("A", "B", "A") gives A, B.
            Classes = set.Union(classes).ToList();
        }

        public IEnumerable<string> Classes { get; }
    }
}
