/*
 * XML form of one method signature. The name and optional return type are attributes, description
 * and group are elements, and parameters and keywords are lists. The serializer ignores ReturnType
 * itself; the value travels through the string property ReturnTypeSerializable instead. CopyFrom
 * and ToMethodSignature convert to and from MethodSignature.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("Signature")]
    public class MethodSignatureSerializable : ICopyFrom<MethodSignature>
    {
        #region Constructors

        public MethodSignatureSerializable()
        {
        }

        public MethodSignatureSerializable(MethodSignature signature)
        {
            CopyFrom(signature);
        }

        #endregion Constructors

        #region Properties

        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        [XmlIgnore]
        public DataType? ReturnType { get; set; }

        [XmlAttribute("ReturnType")]
        public string ReturnTypeSerializable
        {
            // Null becomes an empty string; any other value becomes the enum member name, such as
            // Float.
            get => ReturnType == null ? string.Empty : ReturnType.ToString();
            set
            {
                // A missing or blank attribute reads back as no return type.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ReturnType = null;
                    return;
                }

                // On a failed parse TryParse leaves dataType at its default, Any. An unrecognised
                // name therefore becomes Any, not null.
                Enum.TryParse(value, out DataType dataType);
                ReturnType = dataType;
            }
        }

        /// <summary>
        /// Follows XmlSerializer's ShouldSerialize naming pattern, so the ReturnType attribute is
        /// left out entirely when there is no return type.
        /// </summary>
        public bool ShouldSerializeReturnTypeSerializable() => ReturnType != null;

        [XmlArray("Parameters")]
        [XmlArrayItem("Param", typeof(MethodParameterSerializable))]
        public List<MethodParameterSerializable> Parameters { get; set; } = new List<MethodParameterSerializable>();

        [XmlElement("Description")]
        public string Description { get; set; } = string.Empty;

        [XmlElement("Group")]
        public string Group { get; set; } = string.Empty;

        [XmlArray("Keywords")]
        [XmlArrayItem("Key", typeof(string))]
        public List<string> Keywords { get; set; } = new List<string>();

        #endregion Properties

        #region Public Methods

        public void CopyFrom(MethodSignature signature)
        {
            Name = signature.Name;
            ReturnType = signature.ReturnType;
            Description = signature.Description;
            Group = signature.Group;
            // Parameters are written in the order the source collection's Values enumerate.
            Parameters = signature.Parameters.Values.Select(x => new MethodParameterSerializable(x)).ToList();
            Keywords = signature.Keywords.ToList();
        }

        public MethodSignature ToMethodSignature()
        {
            var signature = new MethodSignature(Name);
            signature.ReturnType = ReturnType;
            signature.Description = Description;
            signature.Group = Group;
            // Cleared first so the result holds only the parameters read from XML.
            signature.Parameters.Clear();

            // List positions become the indexer keys. For example, three Param elements are stored
            // under 0, 1 and 2.
            for (int i = 0; i < Parameters.Count; i++)
                signature.Parameters[i] = Parameters[i].ToMethodParameter();

            signature.Keywords.Clear();
            signature.Keywords.AddRange(Keywords);

            return signature;
        }

        #endregion Public Methods
    }
}
