/*
 * Mirrors a DebugSetting as an XML-serializable object: each scalar value becomes an attribute of
 * a Setting element, and the class names become Class elements inside a Classes array. CopyFrom
 * fills it from a live setting, and ToDebugSetting builds a fresh DebugSetting back, so a round
 * trip goes setting, CopyFrom, XmlSerializer, ToDebugSetting.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("Setting")]
    public class DebugSettingSerializable : ICopyFrom<DebugSetting>
    {
        #region Properties

        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        [XmlAttribute("TraceLevel")]
        public int TraceLevel { get; set; } = 1;

        [XmlAttribute("DetailLevel")]
        public int DetailLevel { get; set; } = 1;

        [XmlAttribute("Modes")]
        public DebugModes Modes { get; set; }

        [XmlAttribute("ClassMode")]
        public DebugClassMode ClassMode { get; set; }

        [XmlArray("Classes")]
        [XmlArrayItem(Type = typeof(string), ElementName = "Class")]
        public List<string> Classes { get; set; } = new List<string>();

        #endregion Properties

        #region Ctor

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public DebugSettingSerializable() { }

        public DebugSettingSerializable(DebugSetting debugSetting)
        {
            CopyFrom(debugSetting);
        }

        #endregion Ctor

        #region Public Methods

        public void CopyFrom(DebugSetting debugSetting)
        {
            Name = debugSetting.Name;
            TraceLevel = debugSetting.TraceLevel;
            DetailLevel = debugSetting.DetailLevel;
            Modes = debugSetting.Modes;
            ClassMode = debugSetting.ClassMode;
            // ToList builds a new list, so later edits to the source setting's Classes do not
            // reach this object.
            Classes = debugSetting.Classes.ToList();
        }

        public DebugSetting ToDebugSetting()
        {
            var setting = new DebugSetting(Name)
            {
                TraceLevel = TraceLevel,
                DetailLevel = DetailLevel,
                Modes = Modes,
                ClassMode = ClassMode
            };

            // Clearing first drops anything the DebugSetting constructor may have placed in
            // Classes, so the result holds exactly the deserialized names in their XML order.
            setting.Classes.Clear();
            setting.Classes.AddRange(Classes);

            return setting;
        }

        #endregion Public Methods
    }
}
