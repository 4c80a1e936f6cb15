/*
 * Keeps named settings in a dictionary keyed by each setting's Name, and raises events when
 * settings are added, removed or cleared. Each held setting is observed through PropertyChanged,
 * so renaming a setting moves its dictionary entry to the new key. Names are unique: a setting
 * whose name is already taken is refused, and GetAvailableSettingName finds a free name by
 * appending a counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
  public abstract class SettingsManager<T> : ModelBase, ISettingsManager<T>, IEnumerable<T>
    where T : class, IManagableSetting
  {
    public event EventHandler Cleared;

    public event EventHandler<SettingsManagerChangedEventArgs<T>> SettingAdded;

    public event EventHandler<SettingsManagerChangedEventArgs<T>> SettingRemoved;

    /// <summary>
    /// Returns a copied snapshot, so later adds and removes do not show in it. Enumerating the
    /// manager itself goes over the live dictionary values instead.
    /// </summary>
    public IEnumerable<T> Settings =>
      _Settings.Values
     .ToList()
     .AsReadOnly();
    private Dictionary<string, T> _Settings = new Dictionary<string, T>();

    protected SettingsManager() { }

    protected SettingsManager(IEnumerable<T> settings)
    {
      // A null sequence is treated as empty. Null settings and duplicate names are skipped
      // silently by AddSetting.
      foreach (var setting in settings ?? new List<T>())
      {
        AddSetting(setting);
      }
    }

    /// <summary>
    /// Returns false for a null setting or a name that is already taken. SettingAdded fires only
    /// after the setting is stored and observed.
    /// </summary>
    public virtual bool AddSetting(T setting)
    {
      if (setting is null)
      {
        return false;
      }

      if (ContainsSetting(setting.Name))
      {
        return false;
      }

      _Settings.Add(setting.Name, setting);
      ObserveSetting(setting);
      OnSettingAdded(setting);

      return true;
    }

    /// <summary>
    /// Handlers are detached before the dictionary is emptied. Only Cleared is raised, not
    /// SettingRemoved for each item.
    /// </summary>
    public virtual void ClearSettings()
    {
      _Settings.Values
        .ToList()
        .ForEach(x => UnobserveSetting(x));

      _Settings.Clear();
      OnCleared();
    }

    public virtual bool ContainsSetting(string settingName)
    {
      return _Settings.ContainsKey(settingName);
    }

    /// <summary>
    /// For example, if "Scope" and "Scope1" are taken, the base name "Scope" yields "Scope2". Once
    /// the counter passes 999999, a new GUID in "N" format is returned instead.
    /// </summary>
    public virtual string GetAvailableSettingName(string baseName)
    {
      var num = 0;
      var newName = baseName;

      while (ContainsSetting(newName))
      {
        num++;
        newName = $"{baseName}{num}";

        if (num > 999999)
        {
          return Guid.NewGuid().ToString("N");
        }
      }

      return newName;
    }

    public virtual T GetSetting(string settingName)
    {
      if (!_Settings.ContainsKey(settingName))
      {
        return null;
      }

      return _Settings[settingName];
    }

    /// <summary>
    /// The setting is removed only if the entry stored under its name is this same instance.
    /// Because of the class constraint, the comparison is by reference, so a different object with
    /// the same name is refused.
    /// </summary>
    public virtual bool RemoveSetting(T setting)
    {
      if (setting is null)
      {
        return false;
      }

      if (!ContainsSetting(setting.Name))
      {
        return false;
      }

      if (_Settings[setting.Name] != setting)
      {
        return false;
      }

      return RemoveSetting(setting?.Name);
    }

    public virtual bool RemoveSetting(string settingName)
    {
      if (!ContainsSetting(settingName))
      {
        return false;
      }

      var setting = _Settings[settingName];
      UnobserveSetting(setting);
      _Settings.Remove(settingName);
      OnSettingRemoved(setting);

      return true;
    }

    public virtual bool TryGetSetting(string settingName, out T setting)
    {
      return _Settings.TryGetValue(settingName, out setting);
    }

    public IEnumerator<T> GetEnumerator()
    {
      return _Settings.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    protected virtual void OnSettingAdded(T setting)
    {
      SettingAdded?.Invoke(this, new SettingsManagerChangedEventArgs<T>(setting));
    }

    protected virtual void OnSettingRemoved(T setting)
    {
      SettingRemoved?.Invoke(this, new SettingsManagerChangedEventArgs<T>(setting));
    }

    protected virtual void OnCleared()
    {
      Cleared?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The entry is looked up by its value because the key still holds the old name. If no entry is
    /// found, the default pair gives a null key and nothing is renamed.
    /// </summary>
    protected virtual void Setting_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      var setting = sender as IManagableSetting;
      if (setting is null)
      {
        return;
      }

      if (e.PropertyName == nameof(setting.Name))
      {
      var settingKey =
        _Settings
        .FirstOrDefault(x => x.Value == setting)
        .Key;

        if (settingKey != null)
        {
          _Settings.RenameKey(settingKey, setting.Name);
        }
      }
    }

    /// <summary>
    /// Observing starts on add and stops on remove or clear, so only held settings can trigger
    /// renames.
    /// </summary>
    private void ObserveSetting(T setting)
    {
      setting.PropertyChanged += Setting_PropertyChanged;
    }

    private void UnobserveSetting(T setting)
    {
      setting.PropertyChanged -= Setting_PropertyChanged;
    }
  }
}
