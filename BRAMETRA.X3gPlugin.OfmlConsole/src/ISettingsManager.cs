/*
 * Contract for an enumerable collection of named settings that can be added, removed, looked up by
 * name and cleared. Events are declared for clearing, adding and removing. GetAvailableSettingName
 * produces a name for a new setting from a base name.
 */
using System;
using System.Collections.Generic;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public interface ISettingsManager<T> : IEnumerable<T>
        where T : class, IManagableSetting
    {
        #region Events

        event EventHandler Cleared;

        event EventHandler<SettingsManagerChangedEventArgs<T>> SettingAdded;

        event EventHandler<SettingsManagerChangedEventArgs<T>> SettingRemoved;

        #endregion Events

        #region Properties

        IEnumerable<T> Settings { get; }

        #endregion Properties

        #region Methods

        bool AddSetting(T setting);

        void ClearSettings();

        bool ContainsSetting(string settingName);

        string GetAvailableSettingName(string baseName);

        T GetSetting(string settingName);

        bool RemoveSetting(T setting);

        bool RemoveSetting(string settingName);

        bool TryGetSetting(string settingName, out T setting);

        #endregion Methods
    }
}
