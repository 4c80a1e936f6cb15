// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the host's OFML evaluator.
// It evaluates "name(args)", "object.name(args)", "object.member" and "object.member = value"
// against the in-memory scene in Objects and answers in OFML text form; what it can't answer is NULL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using X3g.Plugin.Articles;

namespace X3g.Plugin
{
    public class OfmlEval
    {
        public const string Null = "NULL";

        /// <summary>The scene: objects by name.</summary>
        public static Dictionary<string, OfmlObject> Objects { get; } = new Dictionary<string, OfmlObject>();

        private static readonly string[] _Methods =
        {
            "getName", "getFather", "getRoot", "getChildren", "getElements", "getClass", "getType", "isA", "hasMember",
            "getPosition", "setPosition", "moveTo", "translate", "_getMatrix", "_getWorldMatrix", "getPropValue",
            "setPropValue", "getPropKeys", "getPropertyKeys", "hasProperty", "hasProperties", "remove",
            "getPropName", "getPropPos", "getPropState2", "getPropValue2", "getPropMode", "isNAProp"
        };

        /// <summary>The host's OFML debug output (stderr): debug.out in the host root, the folder above its program folder.</summary>
        public static string DebugLogFile => Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(OfmlEval).Assembly.Location)), "debug.out");

        public string Eval(string expression)
        {
            expression = (expression ?? string.Empty).Trim();
            int open = expression.IndexOf('(');
            int assign = expression.IndexOf('=');
            if (assign > 0 && (open < 0 || assign < open))
            {
                var left = expression.Substring(0, assign).Trim();
                int dot = left.LastIndexOf('.');
                if (dot < 0 || !Objects.TryGetValue(left.Substring(0, dot), out var target))
                    return Null;
                return target.Members[left.Substring(dot + 1)] = expression.Substring(assign + 1).Trim();
            }

            string head = open < 0 ? expression : expression.Substring(0, open);
            string[] args = open < 0 || !expression.EndsWith(")") ? null : SplitArgs(expression.Substring(open + 1, expression.Length - open - 2));
            if (head.StartsWith("::"))
                return args == null ? Null : CallGlobal(head, args);

            int split = head.LastIndexOf('.');
            if (split < 0 || !Objects.TryGetValue(head.Substring(0, split), out var obj))
                return Null;
            string name = head.Substring(split + 1);
            if (args == null)
                return obj.Members.TryGetValue(name, out var value) ? value : Null;
            return Call(obj, name, args);
        }

        internal static bool HasMember(OfmlObject obj, string name)
        {
            return _Methods.Contains(name) || obj.Members.ContainsKey(name) || AccessedMember(obj, name) != null;
        }

        /// <summary>The member that a "getX"/"setX" call reads or writes, or null.</summary>
        private static string AccessedMember(OfmlObject obj, string name)
        {
            if (name.Length <= 3 || !(name.StartsWith("get") || name.StartsWith("set")))
                return null;
            string member = name.Substring(3);
            return obj.Members.ContainsKey(member) ? member : null;
        }

        internal static string Call(OfmlObject obj, string name, string[] args)
        {
            string arg = args.Length > 0 ? args[0] : null;
            string key = arg == null ? null : Key(arg);
            bool isProperty = key != null && obj.Properties.ContainsKey(key);
            switch (name)
            {
                case "getName": return Quote(obj.Name);
                case "getFather": return obj.Father?.Name ?? Null;
                case "getRoot": return Root(obj).Name;
                case "getChildren": return string.Join(" ", obj.Children.Select(x => x.Name));
                case "getElements": return string.Join(" ", obj.Children.Where(x => x.Element).Select(x => x.Name));
                case "getClass": return Quote(obj.ClassName);
                case "getType": return obj.ClassName;
                case "isA": return Bool(obj.IsA(arg));
                case "hasMember": return Bool(key != null && HasMember(obj, key));
                case "getPosition": return Vector(obj.Position);
                case "setPosition":
                case "moveTo":
                    obj.Position = ParseVector(arg);
                    return Null;
                case "translate":
                    var by = ParseVector(arg);
                    obj.Position = new GeVec3f(obj.Position.x + by.x, obj.Position.y + by.y, obj.Position.z + by.z);
                    return Null;
                case "_getMatrix": return Matrix(obj.Position);
                case "_getWorldMatrix": return Matrix(WorldPosition(obj));
                case "getPropValue":
                case "getPropValue2": return key != null && obj.Properties.TryGetValue(key, out var value) ? value : Null;
                case "setPropValue":
                    if (args.Length < 2 || !isProperty)
                        return Bool(false);
                    obj.Properties[key] = args[1];
                    return Bool(true);
                case "getPropKeys":
                case "getPropertyKeys": return "@(" + string.Join(", ", obj.Properties.Keys.Select(x => "@" + x)) + ")";
                case "getPropName": return isProperty ? Quote(key) : Null;
                case "getPropPos": return obj.Properties.Keys.ToList().IndexOf(key).ToString(CultureInfo.InvariantCulture);
                // each property of the scene is visible and editable, and has no metatype modes
                case "getPropState2": return isProperty ? "3" : "0";
                case "getPropMode": return "0";
                case "isNAProp": return Bool(false);
                case "hasProperty": return Bool(isProperty);
                case "hasProperties": return Bool(obj.Properties.Count > 0);
                case "setDebugInfo":
                    // the host's debug switch: a debug info vector turns debugging on, an empty one off; it writes the log file
                    obj.Members["DebugInfo"] = arg == null || arg == "[]" ? Null : arg;
                    File.AppendAllText(DebugLogFile, obj.Name + ".setDebugInfo(" + arg + ")" + Environment.NewLine);
                    return Null;
                case "getDebugInfo": return obj.Members.TryGetValue("DebugInfo", out var info) ? info : Null;
                case "remove":
                    var child = obj.Children.FirstOrDefault(x => x.Name == key);
                    child?.Remove();
                    return Null;
            }

            string member = AccessedMember(obj, name);
            if (member != null && name.StartsWith("get") && args.Length == 0)
                return obj.Members[member];
            if (member != null && name.StartsWith("set") && args.Length == 1)
            {
                obj.Members[member] = arg;
                return Null;
            }

            return Null;
        }

        private static string CallGlobal(string name, string[] args)
        {
            if (args.Length == 0 || !Objects.TryGetValue(args[0], out var obj))
                return Null;
            switch (name)
            {
                case "::cobra::lang::typeOf": return obj.ClassName;
                case "::ofml::xoi::xOiGetClasses": return "@(" + string.Join(", ", obj.Classes) + ")";
                case "::ofml::xoi::xOiGetWorldPosition": return Vector(WorldPosition(obj));
                default: return Null;
            }
        }

        /// <summary>Splits an argument list at the commas outside strings and brackets.</summary>
        internal static string[] SplitArgs(string args)
        {
            var result = new List<string>();
            if (string.IsNullOrWhiteSpace(args))
                return result.ToArray();

            var current = new StringBuilder();
            int depth = 0;
            bool inString = false;
            for (int i = 0; i < args.Length; i++)
            {
                char c = args[i];
                if (inString && c == '\\' && i + 1 < args.Length)
                {
                    current.Append(c).Append(args[++i]);
                    continue;
                }
                if (c == '"')
                    inString = !inString;
                else if (!inString && (c == '(' || c == '['))
                    depth++;
                else if (!inString && (c == ')' || c == ']'))
                    depth--;
                else if (!inString && depth == 0 && c == ',')
                {
                    result.Add(current.ToString().Trim());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            result.Add(current.ToString().Trim());
            return result.ToArray();
        }

        private static OfmlObject Root(OfmlObject obj) => obj.Father == null ? obj : Root(obj.Father);

        private static GeVec3f WorldPosition(OfmlObject obj)
        {
            var position = obj.Position;
            for (var father = obj.Father; father != null; father = father.Father)
                position = new GeVec3f(position.x + father.Position.x, position.y + father.Position.y, position.z + father.Position.z);
            return position;
        }

        private static string Key(string arg) => arg.Trim().TrimStart('@').Trim('"');

        private static string Bool(bool value) => value ? "1" : "0";

        private static string Quote(string value) => "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        private static string Number(double value) => value.ToString(CultureInfo.InvariantCulture);

        private static string Vector(GeVec3f v) => "[" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + "]";

        private static string Matrix(GeVec3f t)
        {
            double[] m = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, t.x, t.y, t.z, 1 };
            return "[" + string.Join(", ", m.Select(Number)) + "]";
        }

        private static GeVec3f ParseVector(string arg)
        {
            var parts = (arg ?? string.Empty).Trim('[', ']', ' ').Split(',');
            if (parts.Length != 3)
                return new GeVec3f();
            var values = parts.Select(x => float.TryParse(x.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f).ToArray();
            return new GeVec3f(values[0], values[1], values[2]);
        }
    }
}
