/*
 * Models a method signature as a name, an optional return type, a description, a group, keywords
 * and parameters ordered by integer position. It can print itself as a readable signature, or turn
 * itself into an OfmlExpression in which each parameter is either filled with a supplied value or
 * left as a typed placeholder. CopyFrom and DeepCopy make copies whose keywords and parameters are
 * separate from the source's.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRAMETRA.Data;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml;

namespace BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods
{
    public class MethodSignature : ModelBase, IManagableSetting, ICopyFrom<MethodSignature>, IDeepCopyable<MethodSignature>
    {
        public MethodSignature(string methodName) : this(methodName, null) { }

        private string _Name = null!;

        public SortedList<int, MethodParameter> Parameters { get; } = new SortedList<int, MethodParameter>();
        public string Description { get; set; } = string.Empty;
        public string Group { get; set; } = string.Empty;
        public List<string> Keywords { get; set; } = new List<string>();

        /// <summary>
        /// Parameters get keys 0, 1, 2… in the order the sequence yields them; with null the
        /// signature has no parameters.
        /// </summary>
        public MethodSignature(string methodName, IEnumerable<MethodParameter>? parameters)
        {
            Name = methodName;
            if (parameters != null)
                for (int i = 0; i < parameters.Count(); i++)
                    Parameters[i] = parameters.ElementAt(i);
        }

        public string Name { get => _Name; set => SetProperty(ref _Name, value, nameof(Name)); }

        public DataType? ReturnType { get; set; }

        public void CopyFrom(MethodSignature methodSource)
        {
            Name = methodSource.Name;
            ReturnType = methodSource.ReturnType;
            Description = methodSource.Description;
            Group = methodSource.Group;
            // Keywords and parameters are copied rather than shared, and parameter keys are kept,
            // so gaps between positions survive the copy.
            Keywords = new List<string>(methodSource.Keywords);
            Parameters.Clear();
            foreach (var key in methodSource.Parameters.Keys)
            {
                Parameters.Add(key, methodSource.Parameters[key].DeepCopy());
            }
        }

        public MethodSignature DeepCopy()
        {
            // Name is passed only because the constructor needs it; CopyFrom then overwrites every
            // value.
            var newMethod = new MethodSignature(Name);
            newMethod.CopyFrom(this);
            return newMethod;
        }

        public OfmlExpression ToExpression() => ToExpression(null);

        public OfmlExpression ToExpression(Dictionary<string, string>? values)
        {
            var methodParameters = new List<object>();
            if (values == null) values = new Dictionary<string, string>();
            foreach (var param in Parameters.Values)
            {
                string value;
                // Values are matched by parameter name. For example, parameters a and b with
                // values {b: "x"} give a typed placeholder for a and the literal text x for b, in
                // key order.
                if (values.TryGetValue(param.Name, out value))
                {
                    methodParameters.Add(new MethodBase.StringParameterWrapper(value));
                    continue;
                }

                methodParameters.Add(new MethodParameterWrapper(param));
            }

            return new OfmlExpression(new Method(Name).ToString(methodParameters.ToArray()));
        }

        public override string ToString() => ToString(SignatureSchemaOptions.None);

        public string ToString(SignatureSchemaOptions options)
        {
            var param = options.HasFlag(SignatureSchemaOptions.ShowParameterType)
                ? string.Join(", ", Parameters.Values.Select(x => $"{x.Type.GetValueDescription() ?? x.Type.ToString()}: {x.Name}"))
                : string.Join(", ", Parameters.Values.Select(x => x.Name));
            // A null ReturnType prints as Void, so with ShowReturnType a method foo with
            // parameters a and b and no return type gives "foo(a, b) -> Void".
            var returnType = ReturnType?.GetValueDescription() ?? ReturnType?.ToString() ?? "Void";

            if (options.HasFlag(SignatureSchemaOptions.ShowReturnType)) return $"{Name}({param}) -> {returnType}";
            return $"{Name}({param})";
        }

        private class MethodParameterWrapper : MethodBase.StringParameterWrapper
        {
            internal MethodParameterWrapper(MethodParameter parameter)
                : base(GetDataTypeSignature(parameter.Name, parameter.Type)) { }

            /// <summary>
            /// Looks up the enum member matching the type and formats the Signature of its
            /// DataTypeSignatureAttribute, with the parameter name as argument {0}. If the member
            /// or the attribute is missing, it falls back to the type's value description.
            /// </summary>
            private static string GetDataTypeSignature(string paramName, DataType paramType)
            {
                var members = paramType.GetType().GetMember(paramType.ToString());
                if (members.IsNullOrEmpty()) return paramType.GetValueDescription();

                var attributes = members[0].GetCustomAttributes(typeof(DataTypeSignatureAttribute), false);
                if (attributes.IsNullOrEmpty()) return paramType.GetValueDescription();

                if (!(attributes[0] is DataTypeSignatureAttribute attribute))
                    return paramType.GetValueDescription();

                return string.Format(attribute.Signature, paramName);
            }
        }
    }
}
