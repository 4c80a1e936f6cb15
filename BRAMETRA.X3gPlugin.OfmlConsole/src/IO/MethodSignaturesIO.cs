/*
 * Loads a list of method signatures stored as an XML resource inside the assembly, and converts
 * MethodSignature collections to and from XML strings or files through MethodManagerSerializable.
 * ReadEmbeddedKnownMethods returns only the raw text, so getting signatures from it takes a
 * following Deserialize call on that string. Writing suppresses the xsi and xsd namespace
 * declarations, and reading returns null when the deserialized root cannot be cast.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.IO.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO
{
    public static class MethodSignaturesIO
    {
        #region Fields

        /// <summary>
        /// A manifest resource name joins the project's default namespace, the folder path and the
        /// file name with dots, so moving or renaming the embedded file changes the name this
        /// constant must match.
        /// </summary>
        private const string _MethodsResourceName = "BRAMETRA.X3gPlugin.OfmlConsole.etc.methods.xml";

        #endregion Fields

        #region Public Methods

        public static string ReadEmbeddedKnownMethods()
        {
            string xmlMethods = string.Empty;

            // GetManifestResourceStream returns null when no resource has this name, and the
            // StreamReader constructor then throws ArgumentNullException, so this method never
            // returns the empty initial value in that case.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(_MethodsResourceName))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    xmlMethods = sr.ReadToEnd();
                }
            }

            return xmlMethods;
        }

        public static string Serialize(IEnumerable<MethodSignature> methodSignatures)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            // The MethodManagerSerializable constructor wraps each signature before the serializer
            // sees it.
            var serializableManager = new MethodManagerSerializable(methodSignatures);

            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, serializableManager, xmlns);
                return writer.ToString();
            }
        }

        public static List<MethodSignature> Deserialize(string xmlSignatures)
        {
            var serializer = CreateXmlSerializer();

            MethodManagerSerializable serializableManager = null;

            using (TextReader reader = new StringReader(xmlSignatures))
            {
                // The cast normally succeeds because the serializer was built for
                // MethodManagerSerializable; XML whose root element does not match makes
                // Deserialize throw InvalidOperationException before the cast.
                serializableManager = serializer.Deserialize(reader) as MethodManagerSerializable;
            }

            return serializableManager?.ToMethodSignatures();
        }

        public static void Export(string fileName, IEnumerable<MethodSignature> methodSignatures)
        {
            var serializer = CreateXmlSerializer();
            var xmlns = CreateXmlSerializerNamespaces();

            var serializableManager = new MethodManagerSerializable(methodSignatures);

            // An existing file at fileName is overwritten, not appended to.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, serializableManager, xmlns);
            }
        }

        public static List<MethodSignature> Import(string fileName)
        {
            var serializer = CreateXmlSerializer();

            MethodManagerSerializable serializableManager = null;

            using (TextReader reader = new StreamReader(fileName))
            {
                serializableManager = serializer.Deserialize(reader) as MethodManagerSerializable;
            }

            return serializableManager?.ToMethodSignatures();
        }

        #endregion Public Methods

        #region Private Methods

        private static XmlSerializer CreateXmlSerializer()
        {
            // The XmlSerializer constructor that takes only a Type caches its generated
            // serialization code, so building a new serializer on each call does not regenerate
            // it.
            return new XmlSerializer(typeof(MethodManagerSerializable));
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
