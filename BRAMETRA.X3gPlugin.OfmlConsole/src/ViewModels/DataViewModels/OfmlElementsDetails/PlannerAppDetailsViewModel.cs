/*
 * Detail page for the planner application itself, built from PlannerAppDetails and shown in a
 * property grid. It has a fixed title and the Common detail type. Its read-only info, location and
 * plugin version fields are grouped by Category, and members marked Browsable(false) are kept out
 * of the grid.
 */
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    public class PlannerAppDetailsViewModel : DetailsViewModel
    {
        #region Constructors (1)

        public PlannerAppDetailsViewModel()
        {
            // Details are read once here. Refresh does nothing, so values stay as they were when
            // the page was created.
            Details = PlannerAppDetails.GetDetails();
        }

        #endregion Constructors

        #region Properties (10)

        /// <summary>
        /// These getters return fixed values, so the base setters that the mapping calls have no
        /// visible effect on this page.
        /// </summary>
        [Browsable(false)]
        public override string Title => "Planner";
        [Browsable(false)]
        public override string Description => Title;
        [Browsable(false)]
        public override DetailType DetailType => DetailType.Common;

        [Category("Info")]
        public string Company => Details.Company;
        [Category("Info")]
        public string Product => Details.Product;
        [Category("Info")]
        public string Edition => Details.Edition;
        [Category("Info")]
        public System.Version Version => Details.Version;
        [Category("Info")]
        public System.Version BuildVersion => Details.BuildVersion;
        [Category("Location")]
        public string Location => Details.Location;
        [Category("Location")]
        public string ExeFile => Details.ExeFile;
        [Category("OfmlConsole")]
        public System.Version PluginVersion => Details.OfmlConsole.Version;
        [Category("OfmlConsole")]
        public System.Version PluginBuildVersion => Details.OfmlConsole.BuildVersion;

        private PlannerAppDetails Details { get; }

        #endregion Properties

        #region Members (1)

        public override void Refresh()
        {
        }

        #endregion Members
    }
}
