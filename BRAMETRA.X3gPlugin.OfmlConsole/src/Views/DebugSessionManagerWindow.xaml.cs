/*
 * Code-behind for a themed window that loads its XAML layout in the constructor and whose start
 * button simply closes the window.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using DevExpress.Xpf.Core;
    using System.Windows;

    #endregion

    public partial class DebugSessionManagerWindow : ThemedWindow
    {
        #region Constructors -----------------------------------------------------

        public DebugSessionManagerWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods ----------------------------------------------------------

        private void BtnStart_Click(object sender, RoutedEventArgs e)
        {
            // The window closes without setting DialogResult, so a caller using ShowDialog gets
            // false and cannot tell a start click from any other way of closing.
            this.Close();
        }

        #endregion
    }
}
