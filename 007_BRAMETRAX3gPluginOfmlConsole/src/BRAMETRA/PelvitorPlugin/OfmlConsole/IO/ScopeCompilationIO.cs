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

            var scopeSignatures = new ScopeManagerSerializable(scopeCompilations);

            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, scopeSignatures, xmlns);
                return writer.ToString();
            }
        }

        public static List<ScopeCompilation> Deserialize(string xmlScope)
        {
            var serializer = CreateXmlSerializer();

            ScopeManagerSerializable scopeSignatures = null;

            using (TextReader reader = new StringReader(xmlScope))
            {
                scopeSignatures = serializer.Deserialize(reader) as ScopeManagerSerializable;
            }

            return scopeSignatures?.ToScopeCompilations();
        }

        public static void Export(string fileName, IEnumerable<ScopeCompilation> scopeCompilations)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            var scopeSignatures = new ScopeManagerSerializable(scopeCompilations);

            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, scopeSignatures, xmlns);
            }
        }

        public static List<ScopeCompilation> Import(string fileName)
        {
            var serializer = CreateXmlSerializer();

            ScopeManagerSerializable scopeSignatures = null;

            using (TextReader reader = new StreamReader(fileName))
            {
                scopeSignatures = serializer.Deserialize(reader) as ScopeManagerSerializable;
            }

            return scopeSignatures?.ToScopeCompilations();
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
            namespaces.Add(string.Empty, string.Empty);

            return namespaces;
        }

        #endregion Private Methods
    }
}
