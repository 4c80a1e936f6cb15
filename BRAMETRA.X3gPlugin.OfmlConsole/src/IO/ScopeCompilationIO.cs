/*
 * Converts ScopeCompilation collections to and from XML, either as a string (Serialize and
 * Deserialize) or as a file (Export and Import). Every path goes through ScopeManagerSerializable
 * as the XML root type. The namespace table keeps xsi and xsd declarations out of the output, and
 * reading returns null instead of a list when the deserialized root is not a
 * ScopeManagerSerializable.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.IO.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO
{
    public static class ScopeCompilationIO
    {
        #region Public Methods

        public static string Serialize(IEnumerable<ScopeCompilation> scopeCompilations)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            // ScopeManagerSerializable builds the XML root from the compilations before
            // serialization.
            var serializableManager = new ScopeManagerSerializable(scopeCompilations);

            using (TextWriter writer = new StringWriter())
            {
                // The namespace table passed here keeps the root free of xmlns attributes.
                serializer.Serialize(writer, serializableManager, xmlns);
                return writer.ToString();
            }
        }

        public static List<ScopeCompilation> Deserialize(string xmlScope)
        {
            var serializer = CreateXmlSerializer();

            ScopeManagerSerializable serializableManager = null;

            using (TextReader reader = new StringReader(xmlScope))
            {
                // Input whose root element does not match the serializer's type makes Deserialize
                // throw InvalidOperationException instead of returning.
                serializableManager = serializer.Deserialize(reader) as ScopeManagerSerializable;
            }

            // A failed cast leaves the manager null, and the method returns null rather than an
            // empty list.
            return serializableManager?.ToScopeCompilations();
        }

        public static void Export(string fileName, IEnumerable<ScopeCompilation> scopeCompilations)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            var serializableManager = new ScopeManagerSerializable(scopeCompilations);

            // Disposing the StreamWriter flushes the XML and closes the file, which is overwritten
            // if it exists.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, serializableManager, xmlns);
            }
        }

        public static List<ScopeCompilation> Import(string fileName)
        {
            var serializer = CreateXmlSerializer();

            ScopeManagerSerializable serializableManager = null;

            using (TextReader reader = new StreamReader(fileName))
            {
                // StreamReader detects the file's encoding from its byte order mark and otherwise
                // reads it as UTF-8.
                serializableManager = serializer.Deserialize(reader) as ScopeManagerSerializable;
            }

            return serializableManager?.ToScopeCompilations();
        }

        #endregion Public Methods

        #region Private Methods

        private static XmlSerializer CreateXmlSerializer()
        {
            return new XmlSerializer(typeof(ScopeManagerSerializable));
        }

        private static XmlSerializerNamespaces CreateXmlSerializerNamespaces()
        {
            var namespaces = new XmlSerializerNamespaces();
            // The single empty prefix to empty namespace entry is what suppresses the default
            // namespace declarations.
            namespaces.Add(string.Empty, string.Empty);

            return namespaces;
        }

        #endregion Private Methods
    }
}
