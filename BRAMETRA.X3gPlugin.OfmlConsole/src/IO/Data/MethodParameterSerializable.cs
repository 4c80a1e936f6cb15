/*
 * XML attribute form of one method parameter, holding its name, type and description. It converts
 * to and from MethodParameter.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("Param")]
    public class MethodParameterSerializable : ICopyFrom<MethodParameter>
    {
        #region Constructors

        public MethodParameterSerializable()
        {
        }

        public MethodParameterSerializable(MethodParameter methodParameter)
        {
            CopyFrom(methodParameter);
        }

        #endregion Constructors

        #region Properties

        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// XmlSerializer writes an enum as its member name, for example Int_Array.
        /// </summary>
        [XmlAttribute("Type")]
        public DataType Type { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; } = string.Empty;

        #endregion Properties

        #region Public Methods

        public void CopyFrom(MethodParameter methodParameter)
        {
            Name = methodParameter.Name;
            Type = methodParameter.Type;
            Description = methodParameter.Description;
        }

        /// <summary>
        /// The initializer runs after the constructor, so the Type and Description assigned here
        /// are what the returned parameter holds.
        /// </summary>
        public MethodParameter ToMethodParameter() => new MethodParameter(Name, Type)
        {
            Type = Type,
            Description = Description
        };

        #endregion Public Methods
    }
}
