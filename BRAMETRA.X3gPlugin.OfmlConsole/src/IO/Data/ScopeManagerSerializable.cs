/*
 * Root XML document holding every scope compilation, each of which nests its own scopes. Building
 * from compilations, through the constructor or CopyFrom, creates serializable copies.
 * ToScopeCompilations turns them back into new domain objects. XmlSerializer uses the
 * parameterless constructor when reading.
 */
using BRAMETRA.Data;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.IO.Data
{
    [XmlRoot("ScopeManager")]
    public class ScopeManagerSerializable : ICopyFrom<IEnumerable<ScopeCompilation>>
    {
        #region Constructors

        public ScopeManagerSerializable()
        {
        }

        public ScopeManagerSerializable(IEnumerable<ScopeCompilation> scopeCompilations)
        {
            CopyFrom(scopeCompilations);
        }

        #endregion Constructors

        #region Properties

        [XmlArray("ScopeCompilations")]
        [XmlArrayItem("ScopeCompilation", typeof(ScopeCompilationSerializable))]
        public List<ScopeCompilationSerializable> ScopeCompilations { get; set; } = new List<ScopeCompilationSerializable>();

        #endregion Properties

        #region Public Methods

        public void CopyFrom(IEnumerable<ScopeCompilation> scopeCompilations)
        {
            // The old list is replaced rather than appended to, so the result mirrors only the
            // compilations passed in.
            ScopeCompilations = new List<ScopeCompilationSerializable>();
            foreach (var scopeCompilation in scopeCompilations)
                ScopeCompilations.Add(new ScopeCompilationSerializable(scopeCompilation));
        }

        /// <summary>
        /// ToList forces conversion immediately, so every call returns a separate, fully built
        /// list.
        /// </summary>
        public List<ScopeCompilation> ToScopeCompilations() => ScopeCompilations.Select(x => x.ToScopeCompilation()).ToList();

        #endregion Public Methods
    }
}
