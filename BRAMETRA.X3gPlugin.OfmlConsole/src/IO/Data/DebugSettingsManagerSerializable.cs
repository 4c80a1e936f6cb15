/*
 * Wraps a whole sequence of DebugSetting objects under a DebugSettingsManager root with a Settings
 * array, converting each item through DebugSettingSerializable in both directions; DebugSettingsIO
 * uses this as the root type for its XmlSerializer.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("DebugSettingsManager")]
    public class DebugSettingsManagerSerializable : ICopyFrom<IEnumerable<DebugSetting>>
    {
        #region Properties

        [XmlArray("Settings")]
        [XmlArrayItem(Type = typeof(DebugSettingSerializable), ElementName = "Setting")]
        public List<DebugSettingSerializable> DebugSettings { get; set; } = new List<DebugSettingSerializable>();

        #endregion Properties

        #region Ctor

        public DebugSettingsManagerSerializable() { }

        public DebugSettingsManagerSerializable(IEnumerable<DebugSetting> debugSettings)
        {
            CopyFrom(debugSettings);
        }

        #endregion Ctor

        #region Public Methods

        public void CopyFrom(IEnumerable<DebugSetting> debugSettings)
        {
            // Replaces the list instead of appending, so a second CopyFrom keeps only the second
            // sequence; an empty input gives an empty Settings element.
            DebugSettings = new List<DebugSettingSerializable>();
            foreach (var debugSetting in debugSettings)
            {
                DebugSettings.Add(new DebugSettingSerializable(debugSetting));
            }
        }

        public List<DebugSetting> ToDebugSettings()
        {
            // Each Setting element becomes a new DebugSetting, and the list keeps the order of the
            // elements in the XML.
            return DebugSettings
                .Select(x => x.ToDebugSetting())
                .ToList();
        }

        #endregion Public Methods
    }
}
