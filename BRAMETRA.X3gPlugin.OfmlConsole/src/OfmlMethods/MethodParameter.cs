/*
 * Describes one named, typed method parameter with a free-text description. CopyFrom overwrites
 * all three values in place, while DeepCopy builds a new instance carrying them. ToString puts the
 * type's value description, or its enum member name when there is none, before the name.
 */
using System;
using System.Linq;

using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    public class MethodParameter : ICopyFrom<MethodParameter>, IDeepCopyable<MethodParameter>
    {
        /// <summary>
        /// The parameterless form gives an empty name and DataType.Any, with an empty description.
        /// </summary>
        public MethodParameter() : this(string.Empty) { }
        public MethodParameter(string name) : this(name, DataType.Any) { }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        public MethodParameter(string name, DataType type)
        {
            Name = name;
            Type = type;
        }

        public DataType Type { get; set; }

        public void CopyFrom(MethodParameter parameterSource)
        {
            Name = parameterSource.Name;
            Type = parameterSource.Type;
            Description = parameterSource.Description;
        }

        public MethodParameter DeepCopy() => new MethodParameter(Name, Type)
        {
            Description = Description
        };

        public override string ToString() => $"{Type.GetValueDescription() ?? Type.ToString()}: {Name}";
    }
}
