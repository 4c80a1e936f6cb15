/*
 * Converts a collection of DebugSetting objects to and from XML, either as an in-memory string
 * (Serialize and Deserialize) or as a file (Export and Import). Every path uses
 * DebugSettingsManagerSerializable as the root type. Writing passes a namespace table with one
 * empty entry, so the root element carries no xmlns declarations. Reading hands back a list built
 * by ToDebugSettings, or null when the cast of the deserialized root fails.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.IO.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO
{
    public static class DebugSettingsIO
    {
        #region Public Methods

        public static string Serialize(IEnumerable<DebugSetting> debugSettings)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            var serializableManager = new DebugSettingsManagerSerializable(debugSettings);

            // StringWriter reports UTF-16 as its encoding, so the XML declaration in the returned
            // string names utf-16 and not utf-8.
            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, serializableManager, xmlns);
                return writer.ToString();
            }
        }

        public static List<DebugSetting> Deserialize(string xmlDebugSettings)
        {
            var serializer = CreateXmlSerializer();

            DebugSettingsManagerSerializable serializableManager = null;

            using (TextReader reader = new StringReader(xmlDebugSettings))
            {
                serializableManager = serializer.Deserialize(reader) as DebugSettingsManagerSerializable;
            }

            // The null-conditional call returns null instead of throwing when the cast above
            // produced null, so callers must handle a null list.
            return serializableManager?.ToDebugSettings();
        }

        public static void Export(string fileName, IEnumerable<DebugSetting> debugSettings)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            var serializableManager = new DebugSettingsManagerSerializable(debugSettings);

            // StreamWriter with only a path creates the file or overwrites an existing one and
            // writes UTF-8; disposing it flushes the content to disk.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, serializableManager, xmlns);
            }
        }

        public static List<DebugSetting> Import(string fileName)
        {
            var serializer = CreateXmlSerializer();

            DebugSettingsManagerSerializable serializableManager = null;

            using (TextReader reader = new StreamReader(fileName))
            {
                serializableManager = serializer.Deserialize(reader) as DebugSettingsManagerSerializable;
            }

            return serializableManager?.ToDebugSettings();
        }

        #endregion Public Methods

        #region Private Methods

        private static XmlSerializer CreateXmlSerializer()
        {
            return new XmlSerializer(typeof(DebugSettingsManagerSerializable));
        }

        private static XmlSerializerNamespaces CreateXmlSerializerNamespaces()
        {
            var namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding its
            // default xsi and xsd declarations to the root element.
            namespaces.Add(string.Empty, string.Empty);

            return namespaces;
        }

        #endregion Private Methods
    }
}
