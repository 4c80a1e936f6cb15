/*
 * Code-behind for a themed dialog whose constructor loads its XAML layout and whose OK and Cancel
 * buttons report the user's choice to the caller through DialogResult.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using DevExpress.Xpf.Core;
    using System.Windows;

    #endregion

    public partial class ScopeManagerWindow : ThemedWindow
    {
        #region Constructors -----------------------------------------------------

        public ScopeManagerWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods ----------------------------------------------------------

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog also closes it, and
            // ShowDialog returns this value; outside a modal call WPF throws instead.
            this.DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The window closes here as well, with ShowDialog returning false.
            this.DialogResult = false;
        }

        #endregion
    }
}
