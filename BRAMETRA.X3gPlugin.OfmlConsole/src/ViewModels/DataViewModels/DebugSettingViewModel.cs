/*
 * Wraps a DebugSetting model for binding. The name, trace level, detail level and class mode pass
 * straight through to the model via SetProperty with a write-back lambda, so the view model keeps
 * no copy of those values. Each boolean property maps to one DebugModes flag: it is read with
 * HasFlag and written through SetFlagValue, which sets or clears just that bit. The class list is
 * edited in place, and a validation rule on Classes is registered at construction.
 */
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataValidation;
using System.Collections.Generic;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
  public class DebugSettingViewModel : ValidationViewModelBase
  {

    public DebugSettingViewModel(DebugSetting debugSetting)
    {
      // The model must be assigned before InitializeValidationRules, because the rule is
      // constructed with this same DebugSetting instance and would otherwise receive null.
      DebugSetting = debugSetting;

      InitializeValidationRules();
    }

    public string Name
    {
      get => DebugSetting.Name;
      set => SetProperty(Name, value, () => DebugSetting.Name = value, nameof(Name));
    }

    public int TraceLevel
    {
      get => DebugSetting.TraceLevel;
      set => SetProperty(TraceLevel, value, () => DebugSetting.TraceLevel = value, nameof(TraceLevel));
    }

    public int DetailLevel
    {
      get => DebugSetting.DetailLevel;
      set => SetProperty(DetailLevel, value, () => DebugSetting.DetailLevel = value, nameof(DetailLevel));
    }

    public bool HasInfoMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Info);
      set => SetFlagValue(DebugModes.Info, value, nameof(HasInfoMode));
    }

    public bool HasFuncMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Func);
      set => SetFlagValue(DebugModes.Func, value, nameof(HasFuncMode));
    }

    public bool HasFunc2Mode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Func2);
      set => SetFlagValue(DebugModes.Func2, value, nameof(HasFunc2Mode));
    }

    public bool HasWarnMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Warn);
      set => SetFlagValue(DebugModes.Warn, value, nameof(HasWarnMode));
    }

    public bool HasExplWarnMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.ExplWarn);
      set => SetFlagValue(DebugModes.ExplWarn, value, nameof(HasExplWarnMode));
    }

    public bool HasSemanticsMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Semantics);
      set => SetFlagValue(DebugModes.Semantics, value, nameof(HasSemanticsMode));
    }

    public bool HasTableErrMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.TableErr);
      set => SetFlagValue(DebugModes.TableErr, value, nameof(HasTableErrMode));
    }

    public bool HasCollisionMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Collision);
      set => SetFlagValue(DebugModes.Collision, value, nameof(HasCollisionMode));
    }

    public bool HasTimeMode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Time);
      set => SetFlagValue(DebugModes.Time, value, nameof(HasTimeMode));
    }

    public bool HasTime2Mode
    {
      get => DebugSetting.Modes.HasFlag(DebugModes.Time2);
      set => SetFlagValue(DebugModes.Time2, value, nameof(HasTime2Mode));
    }

    /// <summary>
    /// Read-only view of the combined flags; the flag setters raise change notifications only for
    /// their own property names, not for this one.
    /// </summary>
    public DebugModes Modes => DebugSetting.Modes;

    public DebugClassMode ClassMode
    {
      get => DebugSetting.ClassMode;
      set => SetProperty(ClassMode, value, () => DebugSetting.ClassMode = value, nameof(ClassMode));
    }

    public List<string> Classes
    {
      get => DebugSetting.Classes;
      // Keeps the model's existing list object and replaces its contents, so anything holding that
      // list reference sees the new entries; the notification is raised without comparing old and
      // new contents.
      set
      {
        DebugSetting.Classes.Clear();
        DebugSetting.Classes.AddRange(value);

        OnPropertyChanged(nameof(Classes));
      }
    }

    private DebugSetting DebugSetting { get; }

    private void InitializeValidationRules()
    {
      AddValidationRule(nameof(Classes), new DebugSettingClassesNameNoSpaceRule(DebugSetting));
    }
    /// <summary>
    /// Example: with Modes = Info | Warn, enabling Func ORs it in to give Info | Warn | Func;
    /// disabling Warn then ANDs with its complement, leaving Info | Func. Other bits are not
    /// touched, and the notification is raised even if the bit was already in the requested state.
    /// </summary>
    private void SetFlagValue(DebugModes debugModes, bool enable, string propertyName)
    {
      if (enable)
        DebugSetting.Modes |= debugModes;
      else
        DebugSetting.Modes &= ~debugModes;

      OnPropertyChanged(propertyName);
    }

  }
}
