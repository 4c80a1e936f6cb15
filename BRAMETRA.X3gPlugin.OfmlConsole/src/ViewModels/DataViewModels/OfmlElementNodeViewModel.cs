/*
 * Represents one IOfmlElement as a tree node for binding. Refresh copies the element's class,
 * names, flags and, for articles, a short article text into notifying properties, then
 * RefreshChildren rebuilds the child nodes. Because each new child node refreshes in its
 * constructor, the whole subtree below gets built. Expanded states survive a rebuild through an
 * OfmlElementNodeExpandedSettings snapshot matched by name. Filter properties are computed
 * recursively from a shared OfmlElementNodeFilter, and ToString renders the subtree as
 * tab-indented text.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{

  public class OfmlElementNodeViewModel : ViewModelBase
  {
    private readonly IOfmlElement _OfmlElement;
    /// <summary>
    /// Replacing each line break with this prefix indents every nested line one tab deeper.
    /// </summary>
    private static readonly string _ToStringNewLinePrefix = $"{Environment.NewLine}\t";

    private GetChildrenOption _ChildrenOption;
    private bool _IsArticle;

    private bool _IsRootObject;

    private bool _IsSelectable;

    private bool _IsValid;

    private bool _NodeIsExpanded;

    private bool _NodeIsSelected;
    private string _ArticleShortText = string.Empty;

    private string _ClassName = string.Empty;

    private string _Name = string.Empty;

    private string _LocalName = string.Empty;

    private List<OfmlElementNodeViewModel> _Children = new List<OfmlElementNodeViewModel>();

    public OfmlElementNodeViewModel(IOfmlElement ofmlElement, OfmlElementNodeFilter nodeFilter)
    {
      _OfmlElement = ofmlElement;

      // Must be set before Refresh, because RefreshChildren hands this filter on to every child
      // node.
      NodeFilter = nodeFilter;

      Refresh();
    }

    public string ArticleShortText
    {
      get => _ArticleShortText;
      protected set => SetProperty(ref _ArticleShortText, value, nameof(ArticleShortText));
    }

    public string ClassName
    {
      get => _ClassName;
      protected set => SetProperty(ref _ClassName, value, nameof(ClassName));
    }

    /// <summary>
    ///   Only used for debugging purpose. Needs to be a property to be shown in debugger! 
    /// </summary>
    public bool HasChildren => !(Children?.IsEmpty() ?? true);

    public string Name
    {
      get => _Name;
      protected set => SetProperty(ref _Name, value, nameof(Name));
    }

    public string LocalName
    {
      get => _LocalName;
      protected set => SetProperty(ref _LocalName, value, nameof(LocalName));
    }

    public List<OfmlElementNodeViewModel> Children
    {
      get => _Children;
      protected set => SetProperty(ref _Children, value, nameof(Children));
    }

    public bool IsArticle
    {
      get => _IsArticle;
      protected set => SetProperty(ref _IsArticle, value, nameof(IsArticle));
    }

    public bool IsRootObject
    {
      get => _IsRootObject;
      protected set => SetProperty(ref _IsRootObject, value, nameof(IsRootObject));
    }

    public bool IsSelectable
    {
      get => _IsSelectable;
      protected set => SetProperty(ref _IsSelectable, value, nameof(IsSelectable));
    }

    public bool IsValid
    {
      get => _IsValid;
      protected set => SetProperty(ref _IsValid, value, nameof(IsValid));
    }

    public bool HasSelectableMethod => _OfmlElement.HasMember(BaseElement.IsSelectableMethod.Name);

    public GetChildrenOption ChildrenOption
    {
      get => _ChildrenOption;
      set
      {
        // A true result from SetProperty rebuilds this node and its subtree with the new option.
        if (SetProperty(ref _ChildrenOption, value, nameof(ChildrenOption)))
        {
          Refresh();
        }
      }
    }

    public bool NodeIsExpanded
    {
      get => _NodeIsExpanded;
      set => SetProperty(ref _NodeIsExpanded, value, nameof(NodeIsExpanded));
    }

    public bool NodeIsSelected
    {
      get => _NodeIsSelected;
      set => SetProperty(ref _NodeIsSelected, value, nameof(NodeIsSelected));
    }

    public OfmlElementNodeFilter NodeFilter { get; }

    /// <summary>
    /// An inactive filter shows every node; otherwise a node stays visible when it matches or any
    /// descendant matches, so ancestors of matches are kept.
    /// </summary>
    public bool ShowFilteredNode
    {
      get
      {
        if (!NodeFilter.IsActive)
          return true;

        return FilterApplies || FilterAppliesToChild;
      }
    }

    /// <summary>
    /// A match counts only when the filter has that kind of matching enabled; with no filter both
    /// flags fall back to false, so this is false.
    /// </summary>
    public bool FilterApplies => ((NodeFilter?.FilterElementName ?? false) && FilterAppliesToName) || ((NodeFilter?.FilterClassName ?? false) && FilterAppliesToClass);

    public bool FilterAppliesToChild => Children.Any(x => x.FilterApplies || x.FilterAppliesToChild);

    public bool FilterAppliesToClass => NodeFilter?.IsMatch(ClassName) ?? true;

    public virtual bool FilterAppliesToName => NodeFilter?.IsMatch(UserSettings.Default.OfmlTree_ShowFullElementName ? Name : LocalName) ?? true;

    /// <summary>
    /// Counts matching nodes in the subtree, this node included. Example: a matching node with one
    /// matching child that has a matching grandchild, plus a non-matching child, gives 1 + (1 + 1)
    /// + 0 = 3.
    /// </summary>
    public int FilteredChildren => (FilterApplies ? 1 : 0) + Children.Select(x => x.FilteredChildren).Sum();

    public IOfmlElement GetParent()
    {
      return _OfmlElement?.GetParent();
    }

    public void CollapseAllChildren()
    {
      // Recurses depth first, so every descendant is collapsed, not just the direct children.
      Children.ForEach(x => x.CollapseAllChildren());
      NodeIsExpanded = false;
    }

    public void ExpandAllChildren()
    {
      Children.ForEach(x => x.ExpandAllChildren());
      NodeIsExpanded = true;
    }

    /// <summary>
    /// Refresh all information of this node.
    /// </summary>
    public virtual void Refresh()
    {
      ClassName = _OfmlElement.ClassName;
      Name = _OfmlElement.Name;
      LocalName = _OfmlElement.LocalName;
      IsArticle = _OfmlElement.IsArticle;
      IsRootObject = _OfmlElement.IsRootObject;
      IsSelectable = _OfmlElement.IsSelectable;
      IsValid = _OfmlElement.IsValid;

      // The article text is requested only when the element has the method. The call text is built
      // for the current UI language's two-letter code in short-text format, the result is
      // converted to a string, and surrounding double quotes are trimmed; a null conversion result
      // stays null.
      if (IsArticle && _OfmlElement.HasMember(ArticleElement.GetArticleTextMethod.Name))
      {
        var method = ArticleElement.GetArticleTextMethod.ToString(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, BRAMETRA.Ofml.Packages.ArticleTextFormat.ShortText);
        ArticleShortText = _OfmlElement.CallMethod(method).As<string, BRAMETRA.Ofml.Converters.Result.ResultToArticleTextConverter>()?.Trim('"');
      }
      else
        ArticleShortText = null;

      RefreshChildren();
    }

    /// <summary>
    /// Refresh all information of the children.
    /// </summary>
    public virtual void RefreshChildren()
    {
      // The snapshot must be taken from the old children before they are replaced, since the new
      // nodes start collapsed and would otherwise lose the user's expanded state.
      OfmlElementNodeExpandedSettings childrenExpandedSettings = new OfmlElementNodeExpandedSettings(Children);

      // Each child's constructor first builds its subtree with the default option; the initializer
      // then sets the parent's option, which rebuilds that subtree again when the setter returns
      // true.
      Children = _OfmlElement.GetChildren(ChildrenOption)
        .Select(x => new OfmlElementNodeViewModel(x, NodeFilter) { ChildrenOption = ChildrenOption })
        .ToList();

      childrenExpandedSettings.RebuildSettings(Children);
    }

    public override string ToString()
    {
      return ToString(printFullName: false);
    }

    public virtual string ToString(bool printFullName)
    {
      string nameToPrint = printFullName ? Name : LocalName;

      return ToString(nameToPrint, printFullName);
    }

    /// <summary>
    /// Example: node A of class X with child b of class Y, which has child c of class Z, gives "A
    /// [X]", newline, tab, "b [Y]", newline, two tabs, "c [Z]". The child's own string already
    /// holds one tab after its line break, and the replace adds a second.
    /// </summary>
    protected string ToString(string nameToPrint, bool printFullNameOfChildren)
    {
      StringBuilder sb = new StringBuilder();

      sb.Append(nameToPrint + " [" + ClassName + "]");

      if (IsArticle)
        sb.Append(" (Article)");

      if (Children.Count() > 0)
      {
        string children = string.Join(Environment.NewLine, Children.Select(x => x.ToString(printFullNameOfChildren)));

        children = children.Replace(Environment.NewLine, _ToStringNewLinePrefix);

        sb.Append(_ToStringNewLinePrefix + children);
      }

      return sb.ToString();
    }
  }
}
