/*
 * Defines a named setting that raises property change notifications.
 */
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public interface IManagableSetting : INotifyPropertyChanged
    {
        #region Properties

        string Name { get; set; }

        #endregion Properties
    }
}
