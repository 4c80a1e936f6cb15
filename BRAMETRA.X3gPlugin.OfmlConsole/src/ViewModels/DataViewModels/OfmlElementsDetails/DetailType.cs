/*
 * Defines the kinds of detail panels for OFML elements as enum members annotated with
 * OfmlClassDetailsMapping rules and an OfmlClassDetails entry. Each rule pairs an
 * OfmlClassTypeMatchFunction with null or one or more types, and a member may carry several rules.
 * The details entry gives a key string plus Name and Description resource keys on
 * ObjectDetailsView. Because those keys use nameof, renaming a resource property breaks the build
 * instead of leaving a stale key, while the key string itself goes unchecked.
 */
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.Ofml.Packages.ofml.oi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;


namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails {

    public enum DetailType {

        /// <summary>
        /// Common has the most rules, including one Implements rule that names IF_Base and
        /// IF_Complex together and another naming IF_Base alone.
        /// </summary>
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Equals, null)]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(OiOdbPlElement))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Implements, typeof(IF_Base), typeof(IF_Complex))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(OiPlElement))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Implements, typeof(IF_Base))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(Top))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(Primitive))]
        [OfmlClassDetails("CommonDetails",
            ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.CommonDetails_Name),
            Description = nameof(ObjectDetailsView.CommonDetails_Description))]
        Common,

        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Equals, null)]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(OiPlElement))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Implements, typeof(IF_Article))]
        [OfmlClassDetails("ArticleDetails",
            ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.ArticleDetails_Name),
            Description = nameof(ObjectDetailsView.ArticleDetails_Description))]
        Article,

        /// <summary>
        /// Properties is the only member without an Equals rule on null.
        /// </summary>
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(GoMetaType))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Implements, typeof(IF_Property2))]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Implements, typeof(IF_Property))]
        [OfmlClassDetails("PropertyDetails",
            ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.PropertyDetails_Name),
            Description = nameof(ObjectDetailsView.PropertyDetails_Description))]
        Properties,

        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Equals, null)]
        [OfmlClassDetailsMapping(OfmlClassTypeMatchFunction.Is, typeof(GoMetaType))]
        [OfmlClassDetails("OfmlClassDetails",
            ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.OfmlClassDetails_Name),
            Description = nameof(ObjectDetailsView.OfmlClassDetails_Description))]
        OfmlClass,
    }

    /// <summary>
    /// Internal even though the public DetailType uses it, so only code in this assembly can name
    /// these values.
    /// </summary>
    internal enum OfmlClassTypeMatchFunction {
        Equals,
        Implements,
        Is
    }
}
