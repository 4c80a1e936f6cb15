/*
 * XML form of a list of method signatures under a Methods root. CopyFrom turns domain signatures
 * into serializable ones, and ToMethodSignatures converts them back. XmlSerializer uses the
 * parameterless constructor when reading.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("Methods")]
    public class MethodManagerSerializable : ICopyFrom<IEnumerable<MethodSignature>>
    {
        #region Constructors

        public MethodManagerSerializable()
        {
        }

        public MethodManagerSerializable(IEnumerable<MethodSignature> methodSignatures)
        {
            CopyFrom(methodSignatures);
        }

        #endregion Constructors

        #region Properties

        [XmlArray("Signatures")]
        [XmlArrayItem("Signature", typeof(MethodSignatureSerializable))]
        public List<MethodSignatureSerializable> MethodSignatures { get; set; } = new List<MethodSignatureSerializable>();

        #endregion Properties

        #region Public Methods

        public void CopyFrom(IEnumerable<MethodSignature> methodSignatures)
        {
            // The old list is replaced rather than appended to, so calling CopyFrom twice leaves
            // only the second set of signatures.
            MethodSignatures = new List<MethodSignatureSerializable>();
            foreach (var setting in methodSignatures)
                MethodSignatures.Add(new MethodSignatureSerializable(setting));
        }

        /// <summary>
        /// Builds new MethodSignature objects on every call, so changes to the returned list do not
        /// touch this instance.
        /// </summary>
        public List<MethodSignature> ToMethodSignatures() => MethodSignatures.Select(x => x.ToMethodSignature()).ToList();

        #endregion Public Methods
    }
}
