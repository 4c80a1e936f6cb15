/*
 * XML attribute form of one scope setting: its name plus the Loggable and Suppress flags,
 * converted to and from ScopeSetting.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("Scope")]
    public class ScopeSettingSerializable : ICopyFrom<ScopeSetting>
    {
        #region Constructors

        public ScopeSettingSerializable()
        {
        }

        public ScopeSettingSerializable(ScopeSetting scopeSetting)
        {
            CopyFrom(scopeSetting);
        }

        #endregion Constructors

        #region Properties

        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Both flags default to true, so a Scope element without the attribute reads back as true,
        /// not false.
        /// </summary>
        [XmlAttribute("Loggable")]
        public bool Loggable { get; set; } = true;

        [XmlAttribute("Suppress")]
        public bool Suppress { get; set; } = true;

        #endregion Properties

        #region Public Methods

        public void CopyFrom(ScopeSetting scopeSetting)
        {
            Name = scopeSetting.Name;
            Loggable = scopeSetting.Loggable;
            Suppress = scopeSetting.Suppress;
        }

        /// <summary>
        /// Creates a new ScopeSetting from the three stored values.
        /// </summary>
        public ScopeSetting ToScopeSetting() => new ScopeSetting(Name, Loggable, Suppress);

        #endregion Public Methods
    }
}
