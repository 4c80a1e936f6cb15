/*
 * Builds the detail view models for a selected OFML element and keeps the per-detail keep-open
 * choice. For each DetailType member it reads the mapping attributes and tests the element against
 * the listed classes by exact type, by IsA, or by interface category. A match's view model class
 * is found by composing a name from a fixed namespace, the detail's sub-namespace and the OFML
 * type name. That class is then created by reflection around a new wrapper built from the
 * element's name. Keep-open flags live in one static dictionary, filled once from user settings
 * and written back on every change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    internal static class OfmlClassToDetailsMapping
    {
        #region Fields (2)

        /// <summary>
        /// Root that the sub-namespace and OFML type name are appended to when a view model class
        /// is looked up by name. Changing it breaks every name lookup.
        /// </summary>
        private const string _ViewModelNamespace = "BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails";

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// The dictionary must exist before loading because the loader writes into it. With a blank
        /// settings string it stays empty, so every detail type reads as open.
        /// </summary>
        static OfmlClassToDetailsMapping()
        {
            KeepObjectDetailOpen = new Dictionary<DetailType, bool>();

            if (!string.IsNullOrWhiteSpace(UserSettings.Default.ObjectDetails_DetailsToStayOpen))
            {
                LoadKeepObjectDetailsOpenSettings();
            }
        }

        #endregion Constructors

        #region Properties (1)

        private static Dictionary<DetailType, bool> KeepObjectDetailOpen { get; }

        #endregion Properties

        #region Members (7)

        /// <summary>
        /// True is the default, so a detail type with no matching view model shows a placeholder
        /// until the user turns keep-open off.
        /// </summary>
        internal static bool GetKeepObjectDetailsOpen(DetailType detail)
        {
            if (KeepObjectDetailOpen.TryGetValue(detail, out var keepOpen))
            {
                return keepOpen;
            }

            return true;
        }
        /// <summary>
        /// Each change rewrites the whole setting from the dictionary, for example
        /// "OfmlClass=False;Common=True".
        /// </summary>
        internal static void SetKeepObjectDetailsOpen(DetailType detail, bool show)
        {
            KeepObjectDetailOpen[detail] = show;
            SaveKeepObjectDetailsOpenSettings();
        }
        /// <summary>
        /// Returns at most one page per DetailType member, in enum order. The planner application
        /// itself, recognized by name "Planner" and class "App", gets only its info page. A detail
        /// type with no match yields a placeholder if keep-open is true and nothing otherwise.
        /// </summary>
        internal static List<DetailsViewModel> GetOfmlElementDetails(IOfmlElement ofmlElement)
        {
            if (ofmlElement.Name == "Planner" && ofmlElement.ClassName == "App")
            {
                return new List<DetailsViewModel> { new PlannerAppDetailsViewModel() };
            }

            var detailTypes = Enum.GetValues(typeof(DetailType)).Cast<DetailType>().ToList();
            var detailsViewModels = new List<DetailsViewModel>();
            foreach (var detailType in detailTypes)
            {
                var viewModel = GetOfmlElementDetails(ofmlElement, detailType);
                // With keep-open false the entry stays null here; the null is added below and
                // removed by the final filter.
                if (viewModel == null && GetKeepObjectDetailsOpen(detailType))
                {
                    viewModel = new DetailsNotAvailableViewModel();
                }

                // Type, title and description are set after creation. A blank title or description
                // from the attribute leaves the page's own value.
                viewModel?.SetDetailType(detailType);

                var title = GetDetailTitle(detailType);
                if (!string.IsNullOrWhiteSpace(title))
                {
                    viewModel?.SetTitle(title);
                }

                var description = GetDetailDescription(detailType);
                if (!string.IsNullOrWhiteSpace(description))
                {
                    viewModel?.SetDescription(description);
                }

                detailsViewModels.Add(viewModel);
            }

            return detailsViewModels.Where(x => x != null).ToList();
        }

        #endregion Members

        #region Utility (2)

        /// <summary>
        /// Reads entries of the form "Name=bool" separated by ';'. Entries with another shape, an
        /// unknown enum name or a non-boolean value are skipped, and a later duplicate overwrites
        /// an earlier one. Example: "OfmlClass=False;;Bad" gives OfmlClass=false; the empty entry
        /// is removed and "Bad" has only one part.
        /// </summary>
        private static void LoadKeepObjectDetailsOpenSettings()
        {
            foreach (var keepStateInfo in UserSettings.Default.ObjectDetails_DetailsToStayOpen.Split(new []{ ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = keepStateInfo.Split(new [] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (kv.Length == 2 && Enum.TryParse(kv[0], out DetailType detail) && 
                    bool.TryParse(kv[1], out var keepOpen))
                {
                    KeepObjectDetailOpen[detail] = keepOpen;
                }
            }
        }
        /// <summary>
        /// Uses the same format the loader reads: the enum name, '=', then "True" or "False" from
        /// bool.ToString.
        /// </summary>
        private static void SaveKeepObjectDetailsOpenSettings()
        {
            var keepOpenState =
                string.Join(";",
                            KeepObjectDetailOpen.Select(kv => $"{kv.Key}={kv.Value.ToString()}")
                                                .ToArray());

            UserSettings.Default.ObjectDetails_DetailsToStayOpen = keepOpenState;
        }

        #endregion Utility

        #region Private Members (6) 

        /// <summary>
        /// Tries the detail's mapping attributes in the order reflection returns them and returns
        /// the first view model created. A match function outside the three handled cases ends the
        /// search with null, even if later mappings could match.
        /// </summary>
        private static DetailsViewModel GetOfmlElementDetails(IOfmlElement ofmlElement, DetailType detail)
        {
            var typeMaps = GetMappingsForDetailType(detail);
            if (typeMaps.IsNullOrEmpty())
            {
                return null;
            }

            DetailsViewModel detailsViewModel = null;
            foreach (var typeMap in typeMaps)
            {
                switch (typeMap.MatchFunction)
                {
                    case OfmlClassTypeMatchFunction.Equals:
                        detailsViewModel = GetOfmlElementDetails(ofmlElement, detail, typeMap.Types);
                        if (detailsViewModel != null) return detailsViewModel;
                        break;

                    case OfmlClassTypeMatchFunction.Implements:
                        detailsViewModel = GetOfmlInterfaceDetails(ofmlElement, detail, typeMap.Types);
                        if (detailsViewModel != null) return detailsViewModel;
                        break;

                    case OfmlClassTypeMatchFunction.Is:
                        detailsViewModel = GetOfmlElementInheritedDetails(ofmlElement, detail, typeMap.Types);
                        if (detailsViewModel != null) return detailsViewModel;
                        break;

                    default:
                        return null;
                }
            }

            return null;
        }
        /// <summary>
        /// Exact match: the element's OFML type is found from its name and compared with each
        /// listed class's OFML type. A null list becomes one null entry, and a null entry stands
        /// for the element's own type. It therefore matches whenever that type resolves, and the
        /// view model is looked up under the element's own type name. An empty list matches
        /// nothing.
        /// </summary>
        private static DetailsViewModel GetOfmlElementDetails(IOfmlElement ofmlElement, DetailType detail,
                                                              params Type[] ofmlTypes)
        {
            var elementType = BRAMETRA.Ofml.Packages.cobra.lang.Funcs.typeOf(new MObject(ofmlElement.Name));
            if (ofmlTypes == null)
            {
                ofmlTypes = new Type[1];
            }
            foreach (var ofmlType in ofmlTypes)
            {
                var ofmlTypeToMatch = ofmlType == null
                                          ? elementType
                                          : Primitive.GetOfmlType(ofmlType);

                if (ofmlTypeToMatch == null || elementType != ofmlTypeToMatch) 
                    continue;

                var ofmlDetailsViewModel = CreateDetailsViewModel(ofmlElement, detail, ofmlTypeToMatch);
                if (ofmlDetailsViewModel != null)
                {
                    return ofmlDetailsViewModel;
                }
            }

            return null;
        }
        /// <summary>
        /// Inheritance match via IsA, so a listed base class also matches derived elements. The
        /// view model is looked up under the listed class's name, not the element's. Null entries
        /// are skipped and the first view model created wins.
        /// </summary>
        private static DetailsViewModel GetOfmlElementInheritedDetails(IOfmlElement ofmlElement, DetailType detail, params Type[] ofmlTypes)
        {
            if (ofmlTypes.IsNullOrEmpty())
            {
                return null;
            }

            foreach (var ofmlType in ofmlTypes)
            {
                if (ofmlType == null)
                    continue;

                var ofmlTypeToMatch = Primitive.GetOfmlType(ofmlType);
                if (ofmlTypeToMatch == null || !ofmlElement.IsA(ofmlTypeToMatch)) 
                    continue;

                var ofmlDetailsViewModel = CreateDetailsViewModel(ofmlElement, detail, ofmlTypeToMatch);
                if (ofmlDetailsViewModel != null)
                {
                    return ofmlDetailsViewModel;
                }
            }

            return null;
        }
        private static DetailsViewModel GetOfmlInterfaceDetails(IOfmlElement ofmlElement, DetailType detail, params Type[] ofmlInterfaceTypes)
        {
            return CreateInterfaceDetailsViewModel(ofmlElement, detail, ofmlInterfaceTypes);
        }

        #endregion Private Members 

        #region ViewModel Creation (3)

        /// <summary>
        /// Both an implementation class for the OFML type and a view model class found by name are
        /// needed; if either is missing the result is null. A new implementation object is built
        /// from the element's name and passed as the view model's single constructor argument. A
        /// view model without a matching public constructor makes Activator.CreateInstance throw.
        /// </summary>
        private static DetailsViewModel CreateDetailsViewModel(IOfmlElement ofmlElement, DetailType detail,
                                                               OfmlType ofmlType)
        {
            var ofmlImplType = Primitive.GetOfmlTypeImplementationType(ofmlType);
            if (ofmlImplType == null)
            {
                return null;
            }

            var detailsType = GetViewModelType(detail, ofmlType);
            if (detailsType == null)
            {
                return null;
            }

            var ofmlElementObject = Activator.CreateInstance(ofmlImplType, new MObject(ofmlElement.Name));

            return Activator.CreateInstance(detailsType, ofmlElementObject) as DetailsViewModel;
        }
        /// <summary>
        /// Every listed interface must pass: it needs a name, the element must be in that category,
        /// and it must have an implementation type. Any failure returns null for the whole set.
        /// </summary>
        private static DetailsViewModel CreateInterfaceDetailsViewModel(IOfmlElement ofmlElement, DetailType detail, params Type[] ofmlInterfaceTypes)
        {
            if (ofmlInterfaceTypes.IsNullOrEmpty())
            {
                return null;
            }

            var ofmlElementImplementations = new List<Type>();
            foreach (var ofmlInterface in ofmlInterfaceTypes)
            {
                var interfaceName = OfmlInterfaceElement.GetOfmlInterfaceName(ofmlInterface);
                if (string.IsNullOrWhiteSpace(interfaceName))
                {
                    return null;
                }

                if (!ofmlElement.IsCat(interfaceName))
                {
                    return null;
                }

                var ofmlElementImplType = OfmlInterfaceElement.GetOfmlInterfaceImplementationType(ofmlInterface);
                if (ofmlElementImplType == null)
                {
                    return null;
                }

                ofmlElementImplementations.Add(ofmlElementImplType);
            }

            var detailsType = GetInterfaceViewModelType(detail, ofmlInterfaceTypes);
            if (detailsType == null)
            {
                return null;
            }

            // One wrapper is created per interface in list order, and all of them go to the view
            // model constructor. That constructor's parameters must therefore follow the same
            // order.
            var ofmlElementImpls = ofmlElementImplementations.Select(x => Activator.CreateInstance(x, new MObject(ofmlElement.Name))).ToList();

            return Activator.CreateInstance(detailsType, ofmlElementImpls.ToArray()) as DetailsViewModel;
        }

        #endregion ViewModel Creation

        #region Details Metadata (6)

        /// <summary>
        /// Without the attribute the sub-namespace is the member's own name, for example a member
        /// Common gives "Common".
        /// </summary>
        private static string GetDetailSubNamespace(DetailType detail)
        {
            var members = detail.GetType().GetMember(detail.ToString());
            if (members.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            var attributes = members[0].GetCustomAttributes(typeof(OfmlClassDetailsAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            return (attributes[0] as OfmlClassDetailsAttribute)?.Namespace ?? detail.ToString();
        }
        /// <summary>
        /// Without the attribute the member name is used. With the attribute the localized Name is
        /// used; it may be null, and then the caller keeps the page's own title.
        /// </summary>
        private static string GetDetailTitle(DetailType detail)
        {
            var members = detail.GetType().GetMember(detail.ToString());
            if (members.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            var attributes = members[0].GetCustomAttributes(typeof(OfmlClassDetailsAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            return (attributes[0] as OfmlClassDetailsAttribute)?.GetName();
        }
        /// <summary>
        /// Prefers the attribute's description, then its name. Without the attribute the member
        /// name is used.
        /// </summary>
        private static string GetDetailDescription(DetailType detail)
        {
            var members = detail.GetType().GetMember(detail.ToString());
            if (members.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            var attributes = members[0].GetCustomAttributes(typeof(OfmlClassDetailsAttribute), false);
            if (attributes.IsNullOrEmpty())
            {
                return detail.ToString();
            }

            var detailAttribute = (attributes[0] as OfmlClassDetailsAttribute);
            return detailAttribute?.GetDescription() ?? detailAttribute?.GetName();
        }

        /// <summary>
        /// A null result means no mappings, which the caller treats as no page for this detail
        /// type.
        /// </summary>
        private static List<OfmlClassDetailsMappingAttribute> GetMappingsForDetailType(DetailType detail)
        {
            var members = typeof(DetailType).GetMember(detail.ToString());

            if (members.IsNullOrEmpty())
            {
                return null;
            }

            var attributes = members[0].GetCustomAttributes(typeof(OfmlClassDetailsMappingAttribute), false);

            if (attributes.IsNullOrEmpty())
            {
                return null;
            }

            return attributes.Cast<OfmlClassDetailsMappingAttribute>()
                             .Where(x => x != null)
                             .ToList();
        }
        /// <summary>
        /// Example: full name "::a::b::C" becomes ".a.b.C". With sub-namespace "X" the lookup name
        /// is the root plus ".X.a.b.CViewModel". Type.GetType with no assembly name searches only
        /// the calling assembly and the core library, so these view models must live in this
        /// assembly.
        /// </summary>
        private static Type GetViewModelType(DetailType detail, OfmlType ofmlType)
        {
            var ofmlTypeString = ofmlType.FullName.Replace("::", ".");
            if (!ofmlTypeString.StartsWith("."))
            {
                ofmlTypeString = "." + ofmlTypeString;
            }

            var detailTypeString = GetDetailSubNamespace(detail);
            if (!string.IsNullOrWhiteSpace(detailTypeString) && 
                !detailTypeString.StartsWith("."))
            {
                detailTypeString = "." + detailTypeString;
            }

            return Type.GetType($"{_ViewModelNamespace}{detailTypeString}{ofmlTypeString}ViewModel");
        }
        /// <summary>
        /// The sub-namespace is used twice: once as namespace and once as class-name prefix,
        /// followed by "ViewModelOf" and the joined CLR names of the interfaces. Example:
        /// sub-namespace "PropertyDetails" with IF_Property gives the root plus
        /// ".PropertyDetails.PropertyDetailsViewModelOfIF_Property".
        /// </summary>
        private static Type GetInterfaceViewModelType(DetailType detail, params Type[] ofmlInterfaceTypes)
        {
            var detailTypeString = GetDetailSubNamespace(detail);
            if (!string.IsNullOrWhiteSpace(detailTypeString) &&
                !detailTypeString.StartsWith("."))
            {
                detailTypeString = "." + detailTypeString;
            }

            return Type.GetType($"{_ViewModelNamespace}{detailTypeString}{detailTypeString}ViewModelOf{string.Join(string.Empty, ofmlInterfaceTypes.Select(x => x.Name))}");
        }

        #endregion Details Metadata
    }
}
