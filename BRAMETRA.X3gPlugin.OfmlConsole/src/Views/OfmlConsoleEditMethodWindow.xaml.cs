namespace BRAMETRA.X3gPlugin.OfmlConsole.Views
{
    #region Usings ---------------------------------------------------------------

    using DevExpress.Xpf.Core;
    using System.Windows;

    #endregion

    /// <summary>
    /// Dialog for editing a method signature; its DataContext is an OfmlConsoleEditMethodWindowViewModel.
    /// Not to be confused with the resource class Localization.Views.OfmlConsoleEditMethodWindow.
    /// </summary>
    public partial class OfmlConsoleEditMethodWindow : ThemedWindow
    {
        #region Constructors -----------------------------------------------------

        public OfmlConsoleEditMethodWindow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods ----------------------------------------------------------

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion
    }
}
