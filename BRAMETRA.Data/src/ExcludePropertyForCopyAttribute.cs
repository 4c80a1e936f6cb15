/*
 * Marks a property for CopyFrom to skip: the parameterless constructor sets Exclude to true, while
 * passing false keeps the property in the copy.
 */
using System;

namespace BRAMETRA.Data
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ExcludePropertyForCopyAttribute : Attribute
    {
        public ExcludePropertyForCopyAttribute()
            : this(exclude: true)
        {
        }

        public ExcludePropertyForCopyAttribute(bool exclude)
        {
            Exclude = exclude;
        }

        public bool Exclude { get; }
    }
}
