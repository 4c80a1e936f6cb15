/*
 * WPF user control whose code-behind only loads the visual tree declared in its XAML markup.
 */
using System.Windows.Controls;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.DetailsView
{
    public partial class DefaultDetailsView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DefaultDetailsView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }

        #endregion
    }
}
