/*
 * Attaches a single name string to a field, readable through Name; at most one is allowed per
 * field.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DebugSettingNameAttribute : Attribute
    {
        public DebugSettingNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
