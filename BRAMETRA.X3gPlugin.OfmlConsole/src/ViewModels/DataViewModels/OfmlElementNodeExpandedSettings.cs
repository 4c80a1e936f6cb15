/*
 * Snapshots the expanded state of a node tree, keyed by child Name at each level, so it can be
 * reapplied after the nodes are rebuilt.
 */
using System.Collections.Generic;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
  internal class OfmlElementNodeExpandedSettings
  {
    private Dictionary<string, bool> ChildrenExpanded { get; } = new Dictionary<string, bool>();
    private Dictionary<string, OfmlElementNodeExpandedSettings> ChildrenSettings { get; } = new Dictionary<string, OfmlElementNodeExpandedSettings>();

    internal OfmlElementNodeExpandedSettings(List<OfmlElementNodeViewModel> children)
    {
      BuildUpSettings(children);
    }

    internal void RebuildSettings(List<OfmlElementNodeViewModel> children)
    {
      foreach (var child in children)
      {
        // Only children whose name was in the snapshot are touched; new names keep their current
        // state, and with duplicate names the last one captured wins.
        if (ChildrenExpanded.TryGetValue(child.Name, out bool isExpanded))
        {
          child.NodeIsExpanded = isExpanded;

          if (ChildrenSettings.TryGetValue(child.Name, out OfmlElementNodeExpandedSettings grandchildrenSettings))
          {
            grandchildrenSettings.RebuildSettings(child.Children);
          }
        }
      }
    }

    private void BuildUpSettings(List<OfmlElementNodeViewModel> children)
    {
      foreach (var child in children)
      {
        ChildrenExpanded[child.Name]  = child.NodeIsExpanded;
        // Recurses into each child's children, so the whole subtree is captured.
        ChildrenSettings[child.Name] = new OfmlElementNodeExpandedSettings(child.Children);
      }
    }
  }
}
