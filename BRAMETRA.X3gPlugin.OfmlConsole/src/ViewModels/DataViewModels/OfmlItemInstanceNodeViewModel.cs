/*
 * Specialises the tree node for a whole item instance, the root of its element tree. The
 * constructor subscribes to the instance's PropertiesChanged event and to the filter's
 * PropertyChanged event, and InstanceWasClosed must be called to detach both handlers when the
 * node is discarded. On a property change the node either refreshes at once or, when
 * UpdateAutomatically is off, is marked not up to date until automatic updating is switched back
 * on. SelectElement expands and selects the node for a dotted element name.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
  public class OfmlItemInstanceNodeViewModel : OfmlElementNodeViewModel
  {
    private readonly IOfmlItemInstance _OfmlItemInstance;
    private bool _IsUpToDate = false;
    private bool _UpdateAutomatically = true;

    public OfmlItemInstanceNodeViewModel(IOfmlItemInstance ofmlItemInstance, OfmlElementNodeFilter nodeFilter) : base(ofmlItemInstance, nodeFilter)
    {
      _OfmlItemInstance = ofmlItemInstance;
      _OfmlItemInstance.PropertiesChanged += OfmlItemInstance_PropertiesChanged;

      NodeFilter.PropertyChanged += NodeFilter_PropertyChanged;

      IsUpToDate = true;
    }

    public bool IsUpToDate
    {
      get => _IsUpToDate;
      private set => SetProperty(ref _IsUpToDate, value, nameof(IsUpToDate));
    }

    public bool UpdateAutomatically
    {
      get => _UpdateAutomatically;
      set
      {
        // Turning automatic updates back on refreshes at once, catching up on changes that arrived
        // while they were off.
        if (SetProperty(ref _UpdateAutomatically, value, nameof(UpdateAutomatically)))
        {
          if (value)
          {
            Refresh();
          }
        }
      }
    }

    /// <summary>
    /// Always matches the full Name, ignoring the user setting that the base class consults.
    /// </summary>
    public override bool FilterAppliesToName => NodeFilter?.IsMatch(Name) ?? true;

    /// <summary>
    /// The base constructor calls this override before _OfmlItemInstance is assigned, so it must
    /// not use that field.
    /// </summary>
    public override void Refresh()
    {
      base.Refresh();
      IsUpToDate = true;
    }

    public void SelectElement(string elementName)
    {
      List<OfmlElementNodeViewModel> path = GetPathOfOfmlElement(elementName);

      if (!path.IsNullOrEmpty())
      {
        // Every node on the path but the last is expanded so the target becomes visible; nothing
        // happens when no path is found.
        path.Take(path.Count - 1).ToList().ForEach(x => x.NodeIsExpanded = true);
        path.Last().NodeIsSelected = true;
      }
    }

    public override string ToString()
    {
      return ToString(printFullName: false);
    }

    public override string ToString(bool printFullName)
    {
      return ToString(Name, printFullName);
    }

    /// <summary>
    /// Is called by the owner when this <see cref="OfmlItemInstanceNodeViewModel"/> will be no longer used.
    /// </summary>
    internal void InstanceWasClosed()
    {
      _OfmlItemInstance.PropertiesChanged -= OfmlItemInstance_PropertiesChanged;
      NodeFilter.PropertyChanged -= NodeFilter_PropertyChanged;
    }

    private void OfmlItemInstance_PropertiesChanged(object sender, X3g.Plugin.PropertiesChangedEventArgs e)
    {
      // Events from other senders or from an invalid instance are ignored and leave IsUpToDate
      // unchanged.
      if (!(sender is IOfmlItemInstance ofmlItemInstance)) return;
      if (!ofmlItemInstance.IsValid) return;

      if (UpdateAutomatically)
      {
        Refresh();
        IsUpToDate = true;
      }
      else
        IsUpToDate = false;
    }
    private void NodeFilter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Re-assigns the same list through null so the Children setter runs with differing values.
      // It then raises notifications for the computed filter properties, which have no backing
      // fields of their own.
      List<OfmlElementNodeViewModel> children = Children;
      Children = null;
      Children = children;
      OnPropertyChanged(nameof(ShowFilteredNode), nameof(FilterApplies), nameof(FilterAppliesToChild), nameof(FilterAppliesToName), nameof(FilterAppliesToClass), nameof(FilteredChildren));
    }
    /// <summary>
    /// Example: Name "root" and "root.a.b" give the parts "a" and "b", matched by LocalName level
    /// by level, returning [root, a, b]. "rootx.a" fails the prefix check, and a missing part
    /// returns null.
    /// </summary>
    private List<OfmlElementNodeViewModel> GetPathOfOfmlElement(string elementName)
    {
      if (elementName != Name && !elementName.StartsWith(Name + "."))
        return null;

      List<OfmlElementNodeViewModel> path = new List<OfmlElementNodeViewModel>() { this };
      if (elementName == Name)
        return path;

      string localName = elementName.Substring(Name.Length + 1, elementName.Length - Name.Length - 1);
      string[] nameParts = localName.Split('.');

      OfmlElementNodeViewModel node = this;
      for (int i = 0; i < nameParts.Length; i++)
      {
        node = node.Children.FirstOrDefault(x => x.LocalName == nameParts[i]);
        if (node == null)
          return null;

        path.Add(node);
      }
      return path;
    }
  }
}
