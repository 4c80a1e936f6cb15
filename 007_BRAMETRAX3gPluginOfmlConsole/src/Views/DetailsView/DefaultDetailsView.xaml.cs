using System.CodeDom.Compiler;
using System.Windows.Controls;
using System.Windows.Markup;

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
            InitializeComponent();
        }

        #endregion
    }
}
