/*
 * Code-behind for the object details view; the constructor only loads the XAML-declared layout
 * through InitializeComponent and adds no logic.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using System.Windows.Controls;

    #endregion

    public partial class ObjectDetailsView : UserControl
    {
        #region Constructors -----------------------------------------------------

        public ObjectDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
