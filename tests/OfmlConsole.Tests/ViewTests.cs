/*
 * Checks that every {x:Static prefix:Type.Member} reference in the plugin's XAML views names a
 * public static property or field of a public type. The test locates the project's .xaml files,
 * pulls each such reference out of attribute values and maps its prefix through the root element's
 * namespace declarations. IsPublicStatic then turns the clr-namespace URI into an assembly and
 * type for a reflection lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using Plugin = BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole;

namespace OfmlConsole.Tests
{
    public class ViewTests
    {
        // WPF cannot load here; its x:Static resolves public static fields and properties only, so each one the views
        // name must be such a member of the type its clr-namespace points at.
        [Fact]
        public void EveryStaticTheViewsReadIsAPublicStaticMember()
        {
            // Walks up from the test output folder until it reaches the folder holding
            // OfmlConsole.slnx.
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "OfmlConsole.slnx"))) root = root.Parent;
            var xamlFiles = Directory.GetFiles(Path.Combine(root.FullName, "BRAMETRA.X3gPlugin.OfmlConsole"), "*.xaml", SearchOption.AllDirectories);
            // Keeps a wrong search path from passing with nothing checked.
            Assert.NotEmpty(xamlFiles);

            // Prefixes are looked up only on the root element, so a prefix that resolves nowhere
            // gives a null namespace, fails the check and is reported.
            var unresolved = (from file in xamlFiles
                              let xaml = XDocument.Load(file)
                              from attribute in xaml.Descendants().Attributes()
                              from Match use in Regex.Matches(attribute.Value, @"\{x:Static (\w+):(\w+)\.(\w+)\}")
                              where !IsPublicStatic(xaml.Root.GetNamespaceOfPrefix(use.Groups[1].Value)?.NamespaceName, use.Groups[2].Value, use.Groups[3].Value)
                              select $"{Path.GetFileName(file)}: {use.Value}").ToList();
            // Each failure reads as "File.xaml: {x:Static ...}".
            Assert.Empty(unresolved);
        }

        private static bool IsPublicStatic(string xmlNamespace, string typeName, string memberName)
        {
            // In "clr-namespace:A.B;assembly=C", group 1 is A.B and group 3 is C.
            var clr = Regex.Match(xmlNamespace ?? string.Empty, @"^clr-namespace:([\w.]+)(;assembly=([\w.]+))?$");
            if (!clr.Success) return false;
            // A URI with no assembly part is looked up in the plugin's own assembly.
            var assembly = clr.Groups[3].Success ? Assembly.Load(clr.Groups[3].Value) : typeof(Plugin).Assembly;
            var type = assembly.GetType(clr.Groups[1].Value + "." + typeName);
            const BindingFlags PublicStatic = BindingFlags.Public | BindingFlags.Static;
            return type != null && type.IsPublic &&
                   (type.GetProperty(memberName, PublicStatic) != null || type.GetField(memberName, PublicStatic) != null);
        }
    }
}
