/*
 * Turns a method or member name plus .NET arguments into the text of a call, evaluates it and
 * converts the reply back into .NET values. MethodBase holds the normalized name and does the
 * work: arguments pass through ConvertArguments into a comma-separated list, ToStringBase and
 * ToExpressionBase wrap that list as name(args) or objectName.name(args), and OfmlExpression.Eval
 * sends the text to one static OfmlEval shared by all expressions. Calls on an OfmlObject or
 * IOfmlObject skip the expression text and hand the name and argument list to that object's
 * CallMethod. Every reply becomes an OfmlResult, whose As methods choose a converter and produce
 * the typed result. The GlobalMethod, Method and MemberVariable classes are typed front ends that
 * fix the argument count, argument types and result type.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Extensions;
using X3g.Plugin;
using X3g.Plugin.Articles;
using BRAMETRA.Ofml.Converters.Result;
using BRAMETRA.Ofml.Converters.Result.Internal;
using Primitive = BRAMETRA.Ofml.Packages.brametra.afml.Primitive;

namespace BRAMETRA.Ofml
{
    /// <summary>
    /// Untyped front end for a call without a target object: arguments go in as a loose object
    /// array, and since no object name is ever passed the expression text has no prefix.
    /// </summary>
    public class GlobalMethod : MethodBase
    {
        /// <summary>
        /// Joins the three parts behind a leading separator, e.g. ("m", "s", "f") gives
        /// "::m::s::f". MethodBase then trims the result and drops a trailing "()".
        /// </summary>
        public GlobalMethod(string manufacturer, string series, string name)
            : this("::" + manufacturer + "::" + series + "::" + name)
        {
        }

        /// <summary>
        /// Package and name are joined without a leading separator, e.g. ("::m::s", "f") gives
        /// "::m::s::f".
        /// </summary>
        public GlobalMethod(string package, string name)
            : this(package + "::" + name)
        {
        }

        public GlobalMethod(string fullyQualifiedName)
            : base(fullyQualifiedName)
        {
        }

        /// <summary>
        /// The whole array becomes the argument list, so CallMethode("a", 1) evaluates Name("a",
        /// 1). The reply still goes through As, which throws NotSupportedException if no built-in
        /// converter exists for OfmlResult.
        /// </summary>
        public OfmlResult CallMethode(params object[] args)
        {
            return EvalMethod(args).As<OfmlResult>();
        }

        public OfmlExpression ToExpression(params object[] args)
        {
            return ToExpressionBase(args);
        }

        public string ToString(params object[] args)
        {
            return ToStringBase(args);
        }
    }

    /// <summary>
    /// Typed front end for a call with no arguments whose reply is converted to T.
    /// </summary>
    public class GlobalMethod<T> : MethodBase
    {
        public GlobalMethod(string manufacturer, string series, string name)
            : this("::" + manufacturer + "::" + series + "::" + name)
        {
        }

        public GlobalMethod(string package, string name)
            : this(package + "::" + name)
        {
        }

        public GlobalMethod(string fullyQualifiedName)
            : base(fullyQualifiedName)
        {
        }

        public T CallMethode()
        {
            return EvalMethod().As<T>();
        }

        /// <summary>
        /// Uses a fresh C instead of the built-in converter lookup, and skips the nullable and
        /// ChangeType step of As&lt;T&gt;.
        /// </summary>
        public T CallMethode<C>() where C : IResultConverter<T>, new()
        {
            return EvalMethod().As<T, C>();
        }

        public OfmlExpression ToExpression()
        {
            return ToExpressionBase();
        }
    }

    /// <summary>
    /// Because A1 is a type parameter, arg always binds to the params object[] overloads. A string
    /// argument is therefore sent quoted as a value and is never taken as an object name.
    /// </summary>
    public class GlobalMethod<T, A1> : MethodBase
    {
        public GlobalMethod(string manufacturer, string series, string name)
            : this("::" + manufacturer + "::" + series + "::" + name)
        {
        }

        public GlobalMethod(string package, string name)
            : this(package + "::" + name)
        {
        }

        public GlobalMethod(string fullyQualifiedName)
            : base(fullyQualifiedName)
        {
        }

        public T CallMethode(A1 arg)
        {
            return EvalMethod(arg).As<T>();
        }

        public T CallMethode<C>(A1 arg) where C : IResultConverter<T>, new()
        {
            return EvalMethod(arg).As<T, C>();
        }

        public OfmlExpression ToExpression(A1 arg)
        {
            return ToExpressionBase(arg);
        }

        public string ToString(A1 arg)
        {
            return ToStringBase(arg);
        }
    }

    public class GlobalMethod<T, A1, A2> : MethodBase
    {
        public GlobalMethod(string manufacturer, string series, string name)
            : this("::" + manufacturer + "::" + series + "::" + name)
        {
        }

        public GlobalMethod(string package, string name)
            : this(package + "::" + name)
        {
        }

        public GlobalMethod(string fullyQualifiedName)
            : base(fullyQualifiedName)
        {
        }

        public T CallMethode(A1 arg1, A2 arg2)
        {
            return EvalMethod(arg1, arg2).As<T>();
        }

        public T CallMethode<C>(A1 arg1, A2 arg2) where C : IResultConverter<T>, new()
        {
            return EvalMethod(arg1, arg2).As<T, C>();
        }

        public OfmlExpression ToExpression(A1 arg1, A2 arg2)
        {
            return ToExpressionBase(arg1, arg2);
        }

        public string ToString(A1 arg1, A2 arg2)
        {
            return ToStringBase(arg1, arg2);
        }
    }

    public class GlobalMethod<T, A1, A2, A3> : MethodBase
    {
        public GlobalMethod(string manufacturer, string series, string name)
            : this("::" + manufacturer + "::" + series + "::" + name)
        {
        }

        public GlobalMethod(string package, string name)
            : this(package + "::" + name)
        {
        }

        public GlobalMethod(string fullyQualifiedName)
            : base(fullyQualifiedName)
        {
        }

        public T CallMethode(A1 arg1, A2 arg2, A3 arg3)
        {
            return EvalMethod(arg1, arg2, arg3).As<T>();
        }

        public T CallMethode<C>(A1 arg1, A2 arg2, A3 arg3) where C : IResultConverter<T>, new()
        {
            return EvalMethod(arg1, arg2, arg3).As<T, C>();
        }

        public OfmlExpression ToExpression(A1 arg1, A2 arg2, A3 arg3)
        {
            return ToExpressionBase(arg1, arg2, arg3);
        }

        public string ToString(A1 arg1, A2 arg2, A3 arg3)
        {
            return ToStringBase(arg1, arg2, arg3);
        }
    }

    /// <summary>
    /// Reads and writes a member of a named object by evaluating objectName.Name or objectName.Name
    /// = value; the name never gets parentheses.
    /// </summary>
    public class MemberVariable<T> : MethodBase
    {
        public MemberVariable(string name) : base(name)
        {
        }

        /// <summary>
        /// Example: with Name "width" and objectName "obj", this evaluates the text obj.width and
        /// converts the reply to T.
        /// </summary>
        public T GetMember(string objectName)
        {
            return EvalGetMethod(objectName).As<T>();
        }

        public T GetMember<C>(string objectName) where C : IResultConverter<T>, new()
        {
            return EvalGetMethod(objectName).As<T, C>();
        }

        /// <summary>
        /// The OfmlResult of the assignment is discarded.
        /// </summary>
        public void SetMember(string objectName, T value)
        {
            EvalSetMethod(objectName, value);
        }

        /// <summary>
        /// The object name is prefixed unconditionally, unlike in ToExpressionBase, so an empty
        /// objectName yields ".width".
        /// </summary>
        public OfmlExpression ToExpression(string objectName)
        {
            return new OfmlExpression(objectName + "." + Name);
        }

        /// <summary>
        /// Returns the bare name, whereas MethodBase.ToString would append "()".
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        protected OfmlResult EvalGetMethod(string objectName)
        {
            OfmlExpression expression = ToExpression(objectName);
            return expression.Eval();
        }

        protected OfmlResult EvalSetMethod(string objectName, T value)
        {
            OfmlExpression left = ToExpression(objectName);
            // The value goes through the same conversion as method arguments, so a string becomes
            // a quoted, escaped literal and null becomes NULL. For example, setting "a" evaluates
            // obj.name = "a".
            string right = BuildArgsString(value);
            OfmlExpression expression = new OfmlExpression(left.Expression + " = " + right);
            return expression.Eval();
        }
    }

    /// <summary>
    /// Untyped variant whose reads return the raw OfmlResult through As&lt;OfmlResult&gt;.
    /// </summary>
    public class MemberVariable : MemberVariable<OfmlResult>
    {
        public MemberVariable(string name) : base(name)
        {
        }
    }

    public abstract class MethodBase
    {
        /// <summary>
        /// Normalizes the name once. A blank or null name throws ArgumentNullException, surrounding
        /// whitespace is trimmed, and a single trailing "()" is dropped, so " getX() " becomes
        /// "getX" and "getX()()" becomes "getX()".
        /// </summary>
        public MethodBase(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name), $"{nameof(Method)} name cannot be null or empty.");

            name = name.Trim();
            Name = name.EndsWith("()") ? name.Substring(0, name.Length - 2) : name;
        }

        public string Name
        {
            get;
        }

        /// <summary>
        /// Asks the HasMemberMethod primitive whether the object's ObjRef has a member with this
        /// name, passed as a Symbol. The element wrappers use this as a guard before CallMethode.
        /// </summary>
        public bool IsAvailable(MObject mObject)
        {
            return Primitive.HasMemberMethod.CallMethode(mObject.ObjRef, new Symbol(Name));
        }

        /// <summary>
        /// Yields the name with an empty argument list, e.g. "getX()".
        /// </summary>
        public override string ToString()
        {
            return ToStringBase();
        }

        /// <summary>
        /// Inserts text into the argument list verbatim. ConvertArguments treats the wrapper as an
        /// ordinary object, and Convert.ToString falls back to ToString because the wrapper is
        /// neither IConvertible nor IFormattable, so the parameter appears unquoted and unescaped.
        /// </summary>
        public class StringParameterWrapper
        {
            public StringParameterWrapper(string parameter)
            {
                Parameter = parameter;
            }

            public string Parameter
            {
                get;
            }

            public override string ToString()
            {
                return Parameter;
            }
        }

        /// <summary>
        /// Converts the arguments and joins them with ", ". For example, ("a", 2, null) gives the
        /// text "a", 2, NULL with the quotes included.
        /// </summary>
        protected string BuildArgsString(params object[] args)
        {
            var argsList = ConvertArguments(args);
            return args != null ? string.Join(", ", argsList) : string.Empty;
        }

        /// <summary>
        /// Maps each argument to the text or value placed in the list. The null check must come
        /// before the type tests, and a char is turned into a one-character string so that it is
        /// quoted too.
        /// </summary>
        protected virtual List<object> ConvertArguments(IEnumerable<object> args)
        {
            List<object> argsList = new List<object>();
            if (args.IsNullOrEmpty())
                return argsList;

            foreach (object arg in args)
            {
                if (arg == null)
                {
                    // A null argument becomes the literal NULL, the same text OfmlResult stores
                    // for a missing reply.
                    argsList.Add("NULL");
                    continue;
                }

                Enum enumArg = arg as Enum;
                if (enumArg != null)
                {
                    argsList.Add(ConvertArg(enumArg));
                    continue;
                }

                if (arg is char)
                {
                    argsList.Add(ConvertArg((char)arg));
                    continue;
                }

                string stringArg = arg as string;
                if (stringArg != null)
                {
                    argsList.Add(ConvertArg(stringArg));
                    continue;
                }

                // Everything else is formatted with the invariant culture, so 1.5 is written as
                // 1.5 and never as 1,5 whatever the thread culture is.
                argsList.Add(Convert.ToString(arg, CultureInfo.InvariantCulture));
                continue;
            }

            return argsList;
        }

        /// <summary>
        /// Prefers the value from GetOfmlValue. Otherwise an enum stored as Int16, Int32 or Int64
        /// is passed as its number, so a member equal to 2 becomes 2. Any other storage type
        /// returns the enum itself, which string.Join writes as its member name. Whatever is
        /// returned here is joined through ToString without quoting or escaping.
        /// </summary>
        protected virtual object ConvertArg(Enum enumArg)
        {
            object ofmlValue = enumArg.GetOfmlValue();
            if (ofmlValue != null)
                return ofmlValue;

            Type underlyingType = Enum.GetUnderlyingType(enumArg.GetType());

            if (underlyingType == typeof(Int16))
                return Convert.ToInt16(enumArg);

            if (underlyingType == typeof(Int32))
                return Convert.ToInt32(enumArg);

            if (underlyingType == typeof(Int64))
                return Convert.ToInt64(enumArg);

            return ofmlValue ?? enumArg;
        }

        protected virtual object ConvertArg(char charArg)
        {
            return ConvertArg(charArg.ToString());
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the other order, the backslash
        /// added for each quote would be doubled as well. Example: a"b\c becomes "a\"b\\c"
        /// including the outer quotes. A null string becomes "".
        /// </summary>
        protected virtual object ConvertArg(string stringArg)
        {
            string escaped = (stringArg ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
            return "\"" + escaped + "\"";
        }

        protected OfmlResult EvalMethod(params object[] args)
        {
            return EvalMethod(string.Empty, args);
        }

        protected OfmlResult EvalMethod(string objectName, params object[] args)
        {
            OfmlExpression expression = ToExpressionBase(objectName, args);
            return expression.Eval();
        }

        /// <summary>
        /// Bypasses the expression text: the object's CallMethod receives the name and the joined
        /// argument text and fills resultStr, which becomes the OfmlResult. A null reply turns into
        /// NULL.
        /// </summary>
        protected OfmlResult EvalMethod(OfmlObject ofmlObject, params object[] args)
        {
            string argsStr = BuildArgsString(args);
            string resultStr = string.Empty;
            ofmlObject.CallMethod(Name, argsStr, out resultStr);
            return new OfmlResult(resultStr);
        }

        /// <summary>
        /// Same path as the OfmlObject overload, for objects reached through the interface.
        /// </summary>
        protected OfmlResult EvalMethod(IOfmlObject ofmlObject, params object[] args)
        {
            string argsStr = BuildArgsString(args);
            string resultStr = string.Empty;
            ofmlObject.CallMethod(Name, argsStr, out resultStr);
            return new OfmlResult(resultStr);
        }

        protected OfmlExpression ToExpressionBase(params object[] args)
        {
            return ToExpressionBase(string.Empty, args);
        }

        /// <summary>
        /// A blank objectName gives a bare call such as getX(1); otherwise the name is prefixed,
        /// e.g. obj.getX(1).
        /// </summary>
        protected OfmlExpression ToExpressionBase(string objectName, params object[] args)
        {
            string nameWithArgs = ToStringBase(args);
            if (string.IsNullOrWhiteSpace(objectName))
                return new OfmlExpression(nameWithArgs);

            return new OfmlExpression(objectName + "." + nameWithArgs);
        }

        protected string ToStringBase(params object[] args)
        {
            var argsString = BuildArgsString(args);
            return $"{Name}({argsString})";
        }
    }

    /// <summary>
    /// Front end for calls on a target. The target is named either by an object name that prefixes
    /// the expression, or by an OfmlObject or IOfmlObject that receives the call directly.
    /// </summary>
    public class Method : MethodBase
    {
        public Method(string name)
            : base(name)
        {
        }

        public OfmlResult CallMethode(string objectName, params object[] args)
        {
            return EvalMethod(objectName, args).As<OfmlResult>();
        }

        public OfmlResult CallMethode(OfmlObject ofmlObject, params object[] args)
        {
            return EvalMethod(ofmlObject, args).As<OfmlResult>();
        }

        public OfmlResult CallMethode(IOfmlObject ofmlObject, params object[] args)
        {
            return EvalMethod(ofmlObject, args).As<OfmlResult>();
        }

        public OfmlExpression ToExpression(string objectName, params object[] args)
        {
            return ToExpressionBase(objectName, args);
        }

        public string ToString(params object[] args)
        {
            return ToStringBase(args);
        }
    }

    /// <summary>
    /// CallMethode(string) binds to the objectName overload of EvalMethod because the string
    /// matches that parameter exactly, so the text becomes the call's target, not an argument.
    /// </summary>
    public class Method<T> : MethodBase
    {
        public Method(string name)
            : base(name)
        {
        }

        public T CallMethode(string objectName)
        {
            return EvalMethod(objectName).As<T>();
        }

        public T CallMethode(OfmlObject ofmlObject)
        {
            return EvalMethod(ofmlObject).As<T>();
        }

        public T CallMethode(IOfmlObject ofmlObject)
        {
            return EvalMethod(ofmlObject).As<T>();
        }

        public T CallMethode<C>(string objectName) where C : IResultConverter<T>, new()
        {
            return EvalMethod(objectName).As<T, C>();
        }

        public T CallMethode<C>(OfmlObject ofmlObject) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject).As<T, C>();
        }

        public T CallMethode<C>(IOfmlObject ofmlObject) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject).As<T, C>();
        }

        public OfmlExpression ToExpression(string objectName)
        {
            return ToExpressionBase(objectName);
        }
    }

    public class Method<T, A1> : MethodBase
    {
        public Method(string name)
            : base(name)
        {
        }

        public T CallMethode(string objectName, A1 arg)
        {
            return EvalMethod(objectName, arg).As<T>();
        }

        public T CallMethode(OfmlObject ofmlObject, A1 arg)
        {
            return EvalMethod(ofmlObject, arg).As<T>();
        }

        public T CallMethode(IOfmlObject ofmlObject, A1 arg)
        {
            return EvalMethod(ofmlObject, arg).As<T>();
        }

        public T CallMethode<C>(string objectName, A1 arg) where C : IResultConverter<T>, new()
        {
            return EvalMethod(objectName, arg).As<T, C>();
        }

        public T CallMethode<C>(OfmlObject ofmlObject, A1 arg) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg).As<T, C>();
        }

        public T CallMethode<C>(IOfmlObject ofmlObject, A1 arg) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg).As<T, C>();
        }

        public OfmlExpression ToExpression(string objectName, A1 arg)
        {
            return ToExpressionBase(objectName, arg);
        }

        public string ToString(A1 arg)
        {
            return ToStringBase(arg);
        }
    }

    public class Method<T, A1, A2> : MethodBase
    {
        public Method(string name)
            : base(name)
        {
        }

        public T CallMethode(string objectName, A1 arg1, A2 arg2)
        {
            return EvalMethod(objectName, arg1, arg2).As<T>();
        }

        public T CallMethode(OfmlObject ofmlObject, A1 arg1, A2 arg2)
        {
            return EvalMethod(ofmlObject, arg1, arg2).As<T>();
        }

        public T CallMethode(IOfmlObject ofmlObject, A1 arg1, A2 arg2)
        {
            return EvalMethod(ofmlObject, arg1, arg2).As<T>();
        }

        public T CallMethode<C>(string objectName, A1 arg1, A2 arg2) where C : IResultConverter<T>, new()
        {
            return EvalMethod(objectName, arg1, arg2).As<T, C>();
        }

        public T CallMethode<C>(OfmlObject ofmlObject, A1 arg1, A2 arg2) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg1, arg2).As<T, C>();
        }

        public T CallMethode<C>(IOfmlObject ofmlObject, A1 arg1, A2 arg2) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg1, arg2).As<T, C>();
        }

        public OfmlExpression ToExpression(string objectName, A1 arg1, A2 arg2)
        {
            return ToExpressionBase(objectName, arg1, arg2);
        }

        public string ToString(A1 arg1, A2 arg2)
        {
            return ToStringBase(arg1, arg2);
        }
    }

    public class Method<T, A1, A2, A3> : MethodBase
    {
        public Method(string name)
            : base(name)
        {
        }

        public T CallMethode(string objectName, A1 arg1, A2 arg2, A3 arg3)
        {
            return EvalMethod(objectName, arg1, arg2, arg3).As<T>();
        }

        public T CallMethode(OfmlObject ofmlObject, A1 arg1, A2 arg2, A3 arg3)
        {
            return EvalMethod(ofmlObject, arg1, arg2, arg3).As<T>();
        }

        public T CallMethode(IOfmlObject ofmlObject, A1 arg1, A2 arg2, A3 arg3)
        {
            return EvalMethod(ofmlObject, arg1, arg2, arg3).As<T>();
        }

        public T CallMethode<C>(string objectName, A1 arg1, A2 arg2, A3 arg3) where C : IResultConverter<T>, new()
        {
            return EvalMethod(objectName, arg1, arg2, arg3).As<T, C>();
        }

        public T CallMethode<C>(OfmlObject ofmlObject, A1 arg1, A2 arg2, A3 arg3) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg1, arg2, arg3).As<T, C>();
        }

        public T CallMethode<C>(IOfmlObject ofmlObject, A1 arg1, A2 arg2, A3 arg3) where C : IResultConverter<T>, new()
        {
            return EvalMethod(ofmlObject, arg1, arg2, arg3).As<T, C>();
        }

        public OfmlExpression ToExpression(string objectName, A1 arg1, A2 arg2, A3 arg3)
        {
            return ToExpressionBase(objectName, arg1, arg2, arg3);
        }

        public string ToString(A1 arg1, A2 arg2, A3 arg3)
        {
            return ToStringBase(arg1, arg2, arg3);
        }
    }

    /// <summary>
    /// Immutable call text: null becomes an empty string and surrounding whitespace is trimmed.
    /// </summary>
    public class OfmlExpression
    {
        public OfmlExpression(string expression)
        {
            Expression = expression?.Trim() ?? string.Empty;
        }

        public string Expression
        {
            get;
        }

        /// <summary>
        /// Reads the property directly, so converting a null OfmlExpression throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(OfmlExpression expression)
        {
            return expression.Expression;
        }

        /// <summary>
        /// Every instance evaluates through the one static OfmlEval, so all evaluations share that
        /// evaluator.
        /// </summary>
        public OfmlResult Eval()
        {
            return new OfmlResult(_OfmlEvaluator.Eval(Expression));
        }

        public override string ToString()
        {
            return Expression;
        }

        private static readonly OfmlEval _OfmlEvaluator = new OfmlEval();
    }

    /// <summary>
    /// Holds the trimmed reply text and stores a null reply as NULL. IsVoid is therefore true both
    /// for a null reply and for a reply that reads NULL after trimming.
    /// </summary>
    public class OfmlResult
    {
        public OfmlResult(string result)
        {
            Result = result?.Trim() ?? "NULL";
        }

        public bool IsVoid => Result == "NULL";

        public string Result
        {
            get;
        }

        public static implicit operator string(OfmlResult expressionResult)
        {
            return expressionResult.Result;
        }

        /// <summary>
        /// Looks up a built-in converter for T and throws NotSupportedException when there is none.
        /// The converted value then goes through Convert.ChangeType with the invariant culture. For
        /// Nullable&lt;U&gt;, a null value stays null and anything else is changed to U. For other
        /// types, ChangeType throws InvalidCastException on null when T is a value type, and a
        /// value that is not IConvertible must already be exactly T.
        /// </summary>
        public T As<T>()
        {
            IResultConverter converter = BuiltInConverters.GetResultConverterForType<T>();
            if (converter == null)
            {
                throw new NotSupportedException($"Type '{typeof(T)}' is not supported. No converter available. Please provide a custom converter.");
            }

            var convertedValue = converter.ConvertResult(Result);

            if (TargetTypeIsNullable(typeof(T)))
            {
                return (T)ConvertNullableType(convertedValue, typeof(T));
            }
            else
            {
                return (T)ConvertNonNullableType(convertedValue, typeof(T));
            }
        }

        /// <summary>
        /// Creates a new C for each call and returns its result directly, without the nullable
        /// handling or ChangeType.
        /// </summary>
        public T As<T, C>() where C : IResultConverter<T>, new()
        {
            C converter = new C();
            return converter.ConvertResult(Result);
        }

        public override string ToString()
        {
            return Result;
        }

        private bool TargetTypeIsNullable(Type type)
        {
            Type underlyingType = Nullable.GetUnderlyingType(type);
            return underlyingType != null;
        }

        private object ConvertNullableType(object valueToConvert, Type targetType)
        {
            Type underlyingType = Nullable.GetUnderlyingType(targetType);
            return valueToConvert == null ? null : ConvertNonNullableType(valueToConvert, underlyingType);
        }

        private object ConvertNonNullableType(object valueToConvert, Type targetType)
        {
            return Convert.ChangeType(valueToConvert, targetType, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Carries one value per field, since AllowMultiple is false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class OfmlValueAttribute : Attribute
    {
        public OfmlValueAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
