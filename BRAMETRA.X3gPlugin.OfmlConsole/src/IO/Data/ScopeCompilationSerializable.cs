/*
 * XML form of a named scope compilation together with its list of scope settings. CopyFrom
 * enumerates the compilation's scopes into serializable entries. ToScopeCompilation builds a new
 * compilation from the name and the converted scopes. XmlSerializer uses the parameterless
 * constructor when reading.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("ScopeCompilation")]
    public class ScopeCompilationSerializable : ICopyFrom<ScopeCompilation>
    {
        #region Constructors

        public ScopeCompilationSerializable()
        {
        }

        public ScopeCompilationSerializable(ScopeCompilation scopeCompilation)
        {
            CopyFrom(scopeCompilation);
        }

        #endregion Constructors

        #region Properties

        [XmlAttribute("Name")]
        public string Name { get; set; } = string.Empty;

        [XmlArray("Scopes")]
        [XmlArrayItem("Scope", typeof(ScopeSettingSerializable))]
        public List<ScopeSettingSerializable> Scopes { get; set; } = new List<ScopeSettingSerializable>();

        #endregion Properties

        #region Public Methods

        public void CopyFrom(ScopeCompilation scopeCompilation)
        {
            Name = scopeCompilation.Name;
            // The old list is replaced rather than appended to, so repeated CopyFrom calls leave
            // only the latest scopes.
            Scopes = new List<ScopeSettingSerializable>();
            foreach (var scope in scopeCompilation)
                Scopes.Add(new ScopeSettingSerializable(scope));
        }

        /// <summary>
        /// Select is lazy, so each scope is converted only when the ScopeCompilation constructor
        /// enumerates the sequence.
        /// </summary>
        public ScopeCompilation ToScopeCompilation() => new ScopeCompilation(Name, Scopes.Select(x => x.ToScopeSetting()));

        #endregion Public Methods
    }
}
