/*
 * A second XAML-defined user control; its constructor does nothing beyond loading that markup.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using System.Windows.Controls;

    #endregion

    public partial class OfmlTreeView : UserControl
    {
        #region Constructors -----------------------------------------------------

        public OfmlTreeView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
