/*
 * A WPF user control whose whole body loads its XAML layout through InitializeComponent.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using System.Windows.Controls;

    #endregion

    public partial class OfmlConsoleView : UserControl
    {
        #region Constructors -----------------------------------------------------

        public OfmlConsoleView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
