/*
 * Tests the object details view and the OFML tree view as they react to an article selection. Each
 * test builds its scene with Scene, selects it with Select and then reads what the view models
 * built. Select sets the article manager's current instance and raises ArticleSelected. Each view
 * model is created before Select so the event reaches it. The Main licence feature is unavailable
 * here, and the details and the tree are still filled.
 */
using System.Linq;
using BRAMETRA.X3gPlugin.OfmlConsole;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
using X3g.Plugin;
using X3g.Plugin.Articles;
using Xunit;
using Common = BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails;
using Article = BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.ArticleDetails;
using Properties = BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails;
using OfmlClass = BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.OfmlClassDetails;
using Plugin = BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole;

namespace OfmlConsole.Tests
{
    // Same collection as OfmlTests: its constructor clears the static scene (OfmlEval.Objects).
    [Collection("OfmlScene")]
    public class SceneJobTests
    {
        /// <summary>
        /// xUnit builds the class anew for each test, so these instances are never shared between
        /// tests.
        /// </summary>
        private readonly Plugin _Plugin;
        private readonly LicenseManager _License;
        private readonly DocumentSpace _Doc;
        private readonly PluginLog _Log;

        public SceneJobTests()
        {
            _Plugin = new Plugin();
            _Log = new PluginLog(_Plugin.X3gApp, _Plugin.Log);
            _License = new LicenseManager(_Plugin, _Log);
            _Doc = new DocumentSpace(_Plugin, _Log);
        }

        // An OFML article "<name>" (OiPlElement) with an element child "<name>.leg" (Block) and a helper child that is no element.
        private OfmlArticleInstance Scene(string name)
        {
            // The Article flag marks the root as an article; the Program and Width members are
            // kept in OFML text form and read back by the article and common details.
            var root = new OfmlObject(name, "::ofml::oi::OiPlElement") { Article = true, Position = new GeVec3f(1, 2, 3) };
            root.Members["Program"] = "@prg";
            root.Members["Width"] = "2.5";
            // The extra class argument gives the leg Primitive as a second class, which the
            // details map to primitive details.
            new OfmlObject(name + ".leg", "::brametra::afml::Block", root, "::brametra::afml::Primitive");
            // Element = false makes aux a helper child that the tree lists only when it is asked
            // for all children.
            new OfmlObject(name + ".aux", "::brametra::afml::Block", root) { Element = false };
            return new OfmlArticleInstance(root);
        }

        /// <summary>
        /// CurrentInstance is set before ArticleSelected is raised, so anything that handles the
        /// event sees the new selection.
        /// </summary>
        private void Select(OfmlArticleInstance article)
        {
            ((ArticleManager)_Plugin.X3gArticles).CurrentInstance = article;
            _Plugin.X3gEvent(EventType.ArticleSelected, null);
        }

        [Fact]
        public void ArticleSelectedShowsTheDetailsOfTheSelectedObject()
        {
            var details = new ObjectDetailsViewViewModel(_Doc, _License, _Log);
            // The licence check fails with NotAvailable, and the view model mirrors this in
            // IsLicensed, yet the details below are filled anyway.
            Assert.False(_License.CheckFeature(LicenseFeature.Main, out var state, true));
            Assert.Equal(LicenseFeatureState.NotAvailable, state);
            Assert.False(details.IsLicensed);

            Select(Scene("sjDetails"));

            var common = Assert.IsType<Common.ofml.oi.OiPlElementViewModel>(details.CurrentObjectDetails[0]);
            Assert.Equal(DetailType.Common, common.DetailType);
            Assert.Equal("sjDetails", common.Name);
            Assert.Equal("::ofml::oi::OiPlElement", common.Type.ToString());
            // The position comes from the root's Position, and the width from its Width member.
            Assert.Equal(new[] { 1f, 2f, 3f }, new[] { common.Position.X, common.Position.Y, common.Position.Z });
            Assert.Equal(2.5f, common.Dimensions.Width);
            var article = Assert.IsType<Article.ofml.oi.OiPlElementViewModel>(details.CurrentObjectDetails[1]);
            Assert.Equal("@prg", article.Program.ToString());
            // An article root gets four details in a fixed order: common, article, properties and
            // OFML class.
            Assert.Equal(new[] { DetailType.Common, DetailType.Article, DetailType.Properties, DetailType.OfmlClass },
                         details.CurrentObjectDetails.Select(x => x.DetailType).ToArray());
            Assert.True(details.IsUpToDate);
        }

        [Fact]
        public void DetailsFollowTheSceneTheSelectedObjectAndItsClass()
        {
            var details = new ObjectDetailsViewViewModel(_Doc, _License, _Log);
            var articleInstance = Scene("sjRules");
            Select(articleInstance);

            // a change of the article's properties refreshes every detail from the scene
            var root = OfmlEval.Objects["sjRules"];
            root.Members["Program"] = "@other";
            root.Position = new GeVec3f(4, 5, 6);
            // The scene is changed directly, and the refresh is then triggered through
            // OnPropertiesChanged.
            articleInstance.Properties.OnPropertiesChanged();
            Assert.Equal(4f, ((Common.ofml.oi.OiPlElementViewModel)details.CurrentObjectDetails[0]).Position.X);
            Assert.Equal("@other", ((Article.ofml.oi.OiPlElementViewModel)details.CurrentObjectDetails[1]).Program.ToString());

            // a selected Block child maps through "Is Primitive" to the primitive's common details; it has no article details
            articleInstance.SetSelectedObject(OfmlEval.Objects["sjRules.leg"]);
            // Select is raised again after SetSelectedObject so the details are rebuilt for the
            // leg.
            Select(articleInstance);
            var common = Assert.IsType<Common.brametra.afml.PrimitiveViewModel>(details.CurrentObjectDetails[0]);
            Assert.Equal(DetailType.Common, common.DetailType);
            // For the leg only the common detail is available; the other three entries stay in the
            // list with DetailsAvailable false.
            Assert.Equal(new[] { true, false, false, false }, details.CurrentObjectDetails.Select(x => x.DetailsAvailable).ToArray());
        }

        // Job 3: a metatype article maps through "Is GoMetaType" to its property and its OFML class details.
        [Fact]
        public void MetaTypeArticleShowsItsPropertiesAndClassSetup()
        {
            var details = new ObjectDetailsViewViewModel(_Doc, _License, _Log);
            // The extra class names also give the metatype root the xOiPlElement and OiPlElement
            // classes.
            var root = new OfmlObject("sjMeta", "::ofml::go::GoMetaType", null, "::ofml::xoi::xOiPlElement", "::ofml::oi::OiPlElement") { Article = true };
            root.Members["Setup"] = "68";   // Gen2DSymbol | CollCheck
            root.Members["XSetup"] = "8";   // Feedback3D
            root.Properties["Color"] = "\"red\"";
            Select(new OfmlArticleInstance(root));

            var properties = Assert.IsType<Properties.ofml.go.GoMetaTypeViewModel>(details.CurrentObjectDetails[2]);
            // Each OFML property becomes one PropertyDescriptor on the property details; Color is
            // the only one here, and its value keeps the OFML quotes.
            var color = Assert.Single(properties.GetProperties().Cast<System.ComponentModel.PropertyDescriptor>());
            Assert.Equal("Color", color.DisplayName);
            Assert.Equal("\"red\"", color.GetValue(properties).ToString());
            var ofmlClass = Assert.IsType<OfmlClass.ofml.go.GoMetaTypeViewModel>(details.CurrentObjectDetails[3]);
            Assert.Equal(DetailType.OfmlClass, ofmlClass.DetailType);
            // The flags are read from the Setup and XSetup members set above, and flags whose bits
            // are clear stay false.
            Assert.True(ofmlClass.GSetup.Gen2DSymbol && ofmlClass.GSetup.CollCheck && !ofmlClass.GSetup.HideOrderNo);
            Assert.True(ofmlClass.GXSetup.Feedback3D && !ofmlClass.GXSetup.CollCheckRotate);
        }

        // The details view lists each detail's browsable properties in Display order, an expandable value's beneath it.
        [Fact]
        public void DetailsViewListsTheDisplayedPropertiesOfEachDetail()
        {
            var details = new ObjectDetailsViewViewModel(_Doc, _License, _Log);
            var articleInstance = Scene("sjRows");
            Select(articleInstance);

            // GetRows builds rows from a detail's displayed properties; Name and Type come first,
            // and the name row cannot be edited.
            var rows = DetailsRowViewModel.GetRows(details.CurrentObjectDetails[0]);
            Assert.Equal(new[] { "Name", "Type" }, rows.Take(2).Select(x => x.Name));
            Assert.Equal("sjRows", rows[0].Value);
            Assert.True(rows[0].IsReadOnly);
            // Properties hidden from browsing produce no row.
            Assert.DoesNotContain(rows, x => x.Name == "VisibilityCanBeChanged" || x.Name == "KeepOpen");
            var position = rows.Single(x => x.Name == "Position");
            Assert.Equal(new[] { "X position", "Y position", "Z position" }, position.Children.Select(x => x.Name));
            // Writing a child row writes through to the scene object, and the row then reads back
            // the same text.
            position.Children[0].Value = "7";
            Assert.Equal(7f, OfmlEval.Objects["sjRows"].Position.x);
            Assert.Equal("7", position.Children[0].Value);

            // a visible top element lists its visibility, also where its two-part name does not let it be changed
            articleInstance.SetSelectedObject(new OfmlObject("sjRows.top", "::brametra::afml::Top", OfmlEval.Objects["sjRows"]));
            Select(articleInstance);
            // Row values are text, so a boolean appears as True.
            Assert.Equal("True", DetailsRowViewModel.GetRows(details.CurrentObjectDetails[0]).Single(x => x.Name == "Is visible").Value);

            // the property details describe themselves: each OFML property with its own rows beneath it
            var root = new OfmlObject("sjRowsMeta", "::ofml::go::GoMetaType", null, "::ofml::xoi::xOiPlElement", "::ofml::oi::OiPlElement") { Article = true };
            root.Properties["Color"] = "\"red\"";
            Select(new OfmlArticleInstance(root));
            var color = Assert.Single(DetailsRowViewModel.GetRows(details.CurrentObjectDetails[2]));
            Assert.Equal("Color", color.Name);
            Assert.Equal("\"red\"", color.Value);
            // The first child row of a property holds the property's name as an OFML symbol.
            Assert.Equal("@Color", color.Children[0].Value);
        }

        [Fact]
        public void ArticleSelectedBuildsTheTreeOfTheArticle()
        {
            var tree = new OfmlTreeViewViewModel(_Doc, _License, _Log);
            // IsFeatureAvailable also reports the Main feature as missing, and the tree shows
            // IsLicensed false, yet the tree is still built.
            Assert.False(_License.IsFeatureAvailable(LicenseFeature.Main, out _, true));
            Assert.False(tree.IsLicensed);

            var articleInstance = Scene("sjTree");
            articleInstance.SetSelectedObject(OfmlEval.Objects["sjTree.leg"]);
            Select(articleInstance);

            // The tree has a single root for the article; by default aux, which is not an element,
            // is not listed.
            var root = Assert.Single(tree.CurrentOfmlItemInstances);
            Assert.Equal("sjTree", root.Name);
            Assert.True(root.IsArticle && root.NodeIsExpanded);
            var leg = Assert.Single(root.Children);
            Assert.Equal("leg", leg.LocalName);
            Assert.Equal("::brametra::afml::Block", leg.ClassName);
            Assert.True(leg.NodeIsSelected);
            // ToString prints the subtree with one tab per level, the class in brackets and
            // (Article) on article nodes; the expected text uses the platform newline.
            Assert.Equal("sjTree [::ofml::oi::OiPlElement] (Article)\r\n\tleg [::brametra::afml::Block]".Replace("\r\n", System.Environment.NewLine), root.ToString());
        }

        [Fact]
        public void TreeShowsAllChildrenOnRequestAndFiltersByNameAndClass()
        {
            // the filter starts with the options the user saved
            BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.OfmlTree_FilterClassName = false;
            // NodeFilter takes FilterClassName from the saved setting when the tree view model is
            // built; the setting is set back to true before the tree used below is created.
            Assert.False(new OfmlTreeViewViewModel(_Doc, _License, _Log).NodeFilter.FilterClassName);
            BRAMETRA.X3gPlugin.OfmlConsole.Properties.UserSettings.Default.OfmlTree_FilterClassName = true;

            var tree = new OfmlTreeViewViewModel(_Doc, _License, _Log);
            Select(Scene("sjFilter"));
            var root = tree.CurrentOfmlItemInstances[0];

            // Asking for all children adds aux, the helper that is not an element, after leg.
            root.ChildrenOption = GetChildrenOption.All;
            Assert.Equal(new[] { "leg", "aux" }, root.Children.Select(x => x.LocalName));
            var leg = root.Children[0];

            var filter = tree.NodeFilter;
            Assert.False(filter.IsActive);
            // With no filter text the filter is inactive and every node shows.
            Assert.True(root.ShowFilteredNode && leg.ShowFilteredNode);

            filter.Filter = "le";   // wildcard: anchored at the start, open at the end
            Assert.True(filter.IsActive);
            Assert.True(leg.FilterApplies);
            // The root does not match, but it stays visible because one of its children does.
            Assert.True(root.ShowFilteredNode);
            Assert.True(root.FilterAppliesToChild);
            Assert.False(root.Children[1].ShowFilteredNode);
            // FilteredChildren counts the children that pass the filter: leg passes and aux does
            // not, so the count is 1.
            Assert.Equal(1, root.FilteredChildren);

            filter.Filter = "LEG";
            // Matching is case-sensitive until FilterIsCaseSensitive is turned off.
            Assert.False(leg.FilterApplies);
            filter.FilterIsCaseSensitive = false;
            Assert.True(leg.FilterApplies);

            filter.Filter = "::brametra::afml::bl";   // class names match too, unless class filtering is off
            // The leg matches through its class name ::brametra::afml::Block, which starts with
            // the filter; with class filtering off only the name is tried, and leg fails.
            Assert.True(leg.FilterApplies);
            filter.FilterClassName = false;
            Assert.False(leg.FilterApplies);

            filter.Filter = "l.g(";   // wildcard: characters other than * match only themselves
            // The filter needs the literal characters l.g(, so leg fails, while l.g(x matches
            // because the end is open.
            Assert.False(filter.IsMatch("leg"));
            Assert.True(filter.IsMatch("l.g(x"));

            filter.FilterIsRegex = true;
            filter.Filter = "eg$";
            // In regex mode the pattern is not anchored unless it says so: eg$ matches leg but not
            // sjFilter.
            Assert.True(leg.FilterApplies);
            Assert.False(filter.IsMatch("sjFilter"));
            filter.Filter = "eg(";   // a pattern still being typed is matched as plain text
            // eg( is not a valid regex, so leg( matches because it contains the text, and leg does
            // not.
            Assert.True(filter.IsMatch("leg(") && !filter.IsMatch("leg"));

            filter.FilterElementName = false;
            // With element names also excluded there is nothing left to match against, so the
            // filter turns inactive and every node shows again.
            Assert.False(filter.IsActive);
            Assert.True(root.Children[1].ShowFilteredNode);
        }
    }
}
