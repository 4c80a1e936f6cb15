/*
 * Base for one row in a property-details grid, identified by a property key. Only the key,
 * position and definition are browsable, listed in that order by their Display Order values. Name,
 * category, visibility, editability and value are hidden members that subclasses fill from their
 * own property source.
 */
using BRAMETRA.Mvvm;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public abstract class PropertyViewModel :
        ViewModelBase
    {
        protected PropertyViewModel(
            Symbol propertyKey) =>
            PropertyKey = propertyKey;

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.PropertyKey_Name), Description = nameof(ObjectDetailsView.PropertyKey_Description), Order = 1)]
        public Symbol PropertyKey { get; }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Position_Name), Description = nameof(ObjectDetailsView.PropertyPosition_Description), Order = 2)]
        public abstract int Position { get; }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.PropertyDef_Name), Description = nameof(ObjectDetailsView.PropertyDef_Description), Order = 3)]
        public abstract string PropertyDef { get; }

        [Browsable(false)]
        public abstract string Name { get; }

        [Browsable(false)]
        public abstract string Category { get; }

        /// <summary>
        /// Subclasses keep their own rules for how these two setters affect each other.
        /// </summary>
        [Browsable(false)]
        public abstract bool IsVisible { get; set; }

        [Browsable(false)]
        public abstract bool IsEditable { get; set; }

        [Browsable(false)]
        public abstract string Value { get; }

        /// <summary>
        /// Shows the value text, for example when the row is rendered as a string.
        /// </summary>
        public override string ToString() => Value;
    }
}
