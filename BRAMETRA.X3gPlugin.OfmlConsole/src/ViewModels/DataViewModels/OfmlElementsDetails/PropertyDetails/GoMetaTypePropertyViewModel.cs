/*
 * Extends the IF_Property2 view of a single property with meta-type information from a GoMetaType.
 * MTPropertyModes is computed once from GetPropMode plus IsNaProp and then cached.
 * IsPolymorphismProperty and MTPropertyFlags both derive from that cached value, and
 * MTPropertyFlags keeps only members of the shared KnownPropertyFlags set. Because the caches are
 * never reset here, changes to the meta type after the first read show up only in a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.go;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.PropertyDetails
{
    public class GoMetaTypePropertyViewModel :
        IF_Property2PropertyViewModel
    {
        /// <summary>
        /// Null means not yet computed; once filled, the getters return the cached value.
        /// </summary>
        private GoMetaTypePropertyModes? _MTPropertyModes;
        private GoMetaTypePropertyModes? _MTPropertyFlags;

        /// <summary>
        /// The same GoMetaType is passed as the IF_Property2 source, so name, value and state come
        /// from the object that supplies the meta-type modes.
        /// </summary>
        public GoMetaTypePropertyViewModel(
            GoMetaType goMetaTypeElement,
            Symbol propertyKey) :
            base(
                goMetaTypeElement,
                propertyKey) =>
            GoMetaTypeElement = goMetaTypeElement;

        [Browsable(false)]
        public GoMetaTypePropertyModes MTPropertyModes
        {
            get
            {
                if (_MTPropertyModes is null)
                {
                    _MTPropertyModes = GoMetaTypeElement.GetPropMode(PropertyKey);
                    // NA_PROP is OR-ed in from IsNaProp, so it is set whenever IsNaProp reports
                    // the key, whatever GetPropMode returned.
                    if (GoMetaTypeElement.IsNaProp(PropertyKey))
                        _MTPropertyModes |= GoMetaTypePropertyModes.NA_PROP;
                }

                return _MTPropertyModes.Value;
            }
        }

        [Browsable(false)]
        public virtual bool IsPolymorphismProperty
        {
            get
            {
                if (MTPropertyModes == GoMetaTypePropertyModes.None)
                    return false;

                // Any one of these flags rules the property out; for example CM_ABSTRACT alone
                // gives true, while CM_ABSTRACT with NA_PROP gives false.
                if (MTPropertyModes.HasFlag(GoMetaTypePropertyModes.MM_SUBPROPERTY) ||
                    MTPropertyModes.HasFlag(GoMetaTypePropertyModes.NA_PROP) ||
                    MTPropertyModes.HasFlag(GoMetaTypePropertyModes.MM_INTERNAL_DEFINITION) ||
                    MTPropertyModes.HasFlag(GoMetaTypePropertyModes.HP_INTERNAL_DEFINITION) ||
                    MTPropertyModes.HasFlag(GoMetaTypePropertyModes.CM_LOCAL_CONSTRAINT))
                    return false;

                return true;
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.MTPropertyFlags_Name), Description = nameof(ObjectDetailsView.MTPropertyFlags_Description), Order = 4)]
        public GoMetaTypePropertyModes MTPropertyFlags
        {
            get
            {
                if (_MTPropertyFlags is null)
                {
                    _MTPropertyFlags = GoMetaTypePropertyModes.None;
                    // Keeps only flags listed in KnownPropertyFlags; for modes CM_DERIVED with
                    // NA_PROP the result is CM_DERIVED, and with none of them it stays None.
                    MTPropertyModes.GetFlags()
                        .Where(x => KnownPropertyFlags.Contains(x))
                        .ToList()
                        .ForEach(x => _MTPropertyFlags |= x);
                }
                return _MTPropertyFlags.Value;
            }
        }

        protected GoMetaType GoMetaTypeElement { get; }

        [Browsable(false)]
        public static HashSet<GoMetaTypePropertyModes> KnownPropertyFlags { get; } = new HashSet<GoMetaTypePropertyModes>
        {
            GoMetaTypePropertyModes.MM_SUBPROPERTY,
            GoMetaTypePropertyModes.CM_ABSTRACT,
            GoMetaTypePropertyModes.CM_DERIVED,
            GoMetaTypePropertyModes.CM_PROTECTED,
            GoMetaTypePropertyModes.CM_EXPLICIT_CHILD,
            GoMetaTypePropertyModes.CM_THIS_ONLY,
            GoMetaTypePropertyModes.CM_COMP_VALUE,
            GoMetaTypePropertyModes.CM_PROTOTYPE,
            GoMetaTypePropertyModes.CM_INTERNAL_DEFINITION,
            GoMetaTypePropertyModes.HP_HIGH_PRIORITY,
        };
    }
}
