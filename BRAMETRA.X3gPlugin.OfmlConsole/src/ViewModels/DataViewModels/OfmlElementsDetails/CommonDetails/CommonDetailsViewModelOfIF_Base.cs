/*
 * Shows one IF_Base element as rows in a property grid and sends edits of a few flags back to that
 * element. The constructor wraps the element in position, rotation and four bounding-box view
 * models, then EvalProperties reads the name, type, flags, those child view models and the ODB
 * entries from the element. Refresh repeats that read and then signals that every property may
 * have changed. The editable flag setters call into BaseElement only when SetProperty reports a
 * changed value. EvalProperties assigns through those same setters. Display attributes group and
 * order the rows, and the subclass fills Order 16 and 19.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using BRAMETRA.Mvvm;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.cobra.lang;
using BRAMETRA.Ofml.Packages.brametra.found;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Views.TypeConverters;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    public class CommonDetailsViewModelOfIF_Base
      : DetailsViewModel

    {
        #region Properties
        #region Field
        private string _Name;
        private OfmlType _Type;
        private List<OfmlType> _TypeHierarchy;

        // Odb
        private string _OdbName;
        private string _OdbParams;

        private bool _IsVisible;
        private CutableMode _CutableMode;
        private bool _IsSelectable;
        private bool _IsEnabledCD;


        private PositionViewModel _Position;
        private RotationViewModel _Rotation;

        private BoundingBoxViewModel _LocalBounds;
        private BoundingBoxViewModel _LocalGeoBounds;
        private BoundingBoxViewModel _WorldBounds;
        private BoundingBoxViewModel _WorldGeoBounds;
        #endregion

        #region Property

        /// <summary>
        /// Not shown in the grid. It gates whether IsVisible may call Show or Hide on the element.
        /// A null or whitespace Name gives false before any splitting happens.
        /// </summary>
        [Browsable(false)]
        public bool VisibilityCanBeChanged
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Name))
                {
                    return false;
                }

                // Empty segments are dropped before counting, so "a.b.c" gives 3 and true, while
                // "a.b" and "a..b" both count 2 and give false.
                return Name.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Count() >= 3;
            }
        }

        /// <summary>
        /// Order places rows within their group: 0 and 1 in the element group, 10 to 18 in
        /// geometry, and 30 to 33 in bounding boxes.
        /// </summary>
        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Name_Name),
            Description = nameof(ObjectDetailsView.Name_Description),
            GroupName = nameof(ObjectDetailsView.Group_Element),
            Order = 0)]
        public string Name
        {
            get { return _Name; }
            protected set { SetProperty(ref _Name, value, nameof(Name)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Type_Name),
            Description = nameof(ObjectDetailsView.Type_Description),
            GroupName = nameof(ObjectDetailsView.Group_Element),
            Order = 1)]
        public OfmlType Type
        {
            get { return _Type; }
            protected set { SetProperty(ref _Type, value, nameof(Type)); }
        }

        /// <summary>
        /// Not shown in the grid. Each evaluation replaces it with the list returned by
        /// xOiGetClasses on the element's MObject.
        /// </summary>
        [Browsable(false)]
        public List<OfmlType> TypeHierarchy
        {
            get { return _TypeHierarchy; }
            protected set { SetProperty(ref _TypeHierarchy, value, nameof(TypeHierarchy)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.OdbName_Name),
            Description = nameof(ObjectDetailsView.OdbName_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 10)]
        public string OdbName
        {
            get { return _OdbName; }
            protected set { SetProperty(ref _OdbName, value, nameof(OdbName)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.OdbParams_Name),
            Description = nameof(ObjectDetailsView.OdbParams_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 11)]
        public string OdbParams
        {
            get { return _OdbParams; }
            protected set { SetProperty(ref _OdbParams, value, nameof(OdbParams)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.CutableMode_Name),
            Description = nameof(ObjectDetailsView.CutableMode_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 12)]
        [TypeConverter(typeof(CutableModeToStringTypeConverter))]
        public CutableMode CutableMode
        {
            get { return _CutableMode; }
            set
            {
                // SetCutable on the element runs only when the stored mode actually changed, so
                // assigning the current mode again makes no call.
                if (SetProperty(ref _CutableMode, value, nameof(CutableMode)))
                {
                    BaseElement.SetCutable(value);
                }
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.IsVisible_Name),
            Description = nameof(ObjectDetailsView.IsVisible_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 13)]
        public bool IsVisible
        {
            get { return _IsVisible; }
            set
            {
                // The field and the change notification are updated even when
                // VisibilityCanBeChanged is false. In that case only the view model holds the new
                // value, and neither Show nor Hide is called.
                if (SetProperty(ref _IsVisible, value, nameof(IsVisible)))
                {
                    if (!VisibilityCanBeChanged)
                    {
                        return;
                    }

                    if (value)
                    {
                        BaseElement.Show();
                    }
                    else
                    {
                        BaseElement.Hide();
                    }
                }
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.IsSelectable_Name),
            Description = nameof(ObjectDetailsView.IsSelectable_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 14)]
        public bool IsSelectable
        {
            get { return _IsSelectable; }
            set
            {
                // Selectable or NotSelectable runs only on an actual change, following the same
                // pattern as CutableMode.
                if (SetProperty(ref _IsSelectable, value, nameof(IsSelectable)))
                {
                    if (value)
                    {
                        BaseElement.Selectable();
                    }
                    else
                    {
                        BaseElement.NotSelectable();
                    }
                }
            }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.IsEnabledCD_Name),
            Description = nameof(ObjectDetailsView.IsEnabledCD_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 15)]
        public bool IsEnabledCD
        {
            get { return _IsEnabledCD; }
            set
            {
                // EnableCD or DisableCD runs only on an actual change, mirroring IsSelectable.
                if (SetProperty(ref _IsEnabledCD, value, nameof(IsEnabledCD)))
                {
                    if (value)
                    {
                        BaseElement.EnableCD();
                    }
                    else
                    {
                        BaseElement.DisableCD();
                    }
                }
            }
        }


        /// <summary>
        /// ExpandableObjectConverter lets the grid open this row into the sub-properties of the
        /// PositionViewModel. The same holds for Rotation and the bounding-box rows below.
        /// </summary>
        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Position_Name),
            Description = nameof(ObjectDetailsView.Position_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 17)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PositionViewModel Position
        {
            get { return _Position; }
            protected set { SetProperty(ref _Position, value, nameof(Position)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.Rotation_Name),
            Description = nameof(ObjectDetailsView.Rotation_Description),
            GroupName = nameof(ObjectDetailsView.Group_Geometry),
            Order = 18)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RotationViewModel Rotation
        {
            get { return _Rotation; }
            protected set { SetProperty(ref _Rotation, value, nameof(Rotation)); }
        }


        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.LocalBounds_Name),
            Description = nameof(ObjectDetailsView.LocalBounds_Description),
            GroupName = nameof(ObjectDetailsView.Group_BoundingBox),
            Order = 30)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BoundingBoxViewModel LocalBounds
        {
            get { return _LocalBounds; }
            protected set { SetProperty(ref _LocalBounds, value, nameof(LocalBounds)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.LocalGeoBounds_Name),
            Description = nameof(ObjectDetailsView.LocalGeoBounds_Description),
            GroupName = nameof(ObjectDetailsView.Group_BoundingBox),
            Order = 31)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BoundingBoxViewModel LocalGeoBounds
        {
            get { return _LocalGeoBounds; }
            protected set { SetProperty(ref _LocalGeoBounds, value, nameof(LocalGeoBounds)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.WorldBounds_Name),
            Description = nameof(ObjectDetailsView.WorldBounds_Description),
            GroupName = nameof(ObjectDetailsView.Group_BoundingBox),
            Order = 32)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BoundingBoxViewModel WorldBounds
        {
            get { return _WorldBounds; }
            protected set { SetProperty(ref _WorldBounds, value, nameof(WorldBounds)); }
        }

        [Display(ResourceType = typeof(ObjectDetailsView),
            Name = nameof(ObjectDetailsView.WorldGeoBounds_Name),
            Description = nameof(ObjectDetailsView.WorldGeoBounds_Description),
            GroupName = nameof(ObjectDetailsView.Group_BoundingBox),
            Order = 33)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public BoundingBoxViewModel WorldGeoBounds
        {
            get { return _WorldGeoBounds; }
            protected set { SetProperty(ref _WorldGeoBounds, value, nameof(WorldGeoBounds)); }
        }



        // Protected

        protected IF_Base BaseElement { get; }

        #endregion
        #endregion





        /// <summary>
        /// BaseElement must be set before anything else, because the flag setters reached from
        /// EvalProperties call into it. The child view models must exist before EvalProperties,
        /// which refreshes each of them and would otherwise hit null references.
        /// </summary>
        public CommonDetailsViewModelOfIF_Base(IF_Base baseElement)
        {
            this.BaseElement = baseElement;

            Position = new PositionViewModel(baseElement);
            Rotation = new RotationViewModel(baseElement);

            // The bounding-box view models receive the element's getter methods as delegates
            // rather than values, so they can ask the element again on their own Refresh.
            LocalBounds = new BoundingBoxViewModel(baseElement.GetLocalBounds);
            LocalGeoBounds = new BoundingBoxViewModel(baseElement.GetLocalGeoBounds);

            WorldBounds = new BoundingBoxViewModel(baseElement.GetWorldBounds);
            WorldGeoBounds = new BoundingBoxViewModel(baseElement.GetWorldGeoBounds);

            EvalProperties();
        }



        /// <summary>
        /// Re-reads everything from the element, then raises PropertyChanged with a null name. By
        /// the INotifyPropertyChanged convention, a null name tells listeners that every property
        /// may have changed.
        /// </summary>
        public override void Refresh()
        {
            EvalProperties();
            OnPropertyChanged(null);
        }

        /// <summary>
        /// This method is private, so the subclass's method of the same name is separate and does
        /// not override it. Each class evaluates only its own members.
        /// </summary>
        private void EvalProperties()
        {
            Name = BaseElement.GetName();
            Type = BaseElement.MObject.typeOf();
            TypeHierarchy = BaseElement.MObject.xOiGetClasses();

            // These flags go through their public setters. Whenever a value read from the element
            // differs from the cached field, the setter also calls back into the element with that
            // same value. On the first evaluation the fields start at false and at the default
            // CutableMode.
            IsVisible = !BaseElement.IsHidden();
            IsSelectable = BaseElement.IsSelectable();
            IsEnabledCD = BaseElement.IsEnabledCD();

            CutableMode = BaseElement.IsCutable();

            // Child view models are refreshed in place rather than replaced, so the instances
            // bound to the grid stay the same.
            Position.Refresh();
            Rotation.Refresh();

            LocalBounds.Refresh();
            LocalGeoBounds.Refresh();
            WorldBounds.Refresh();
            WorldGeoBounds.Refresh();

            // ODB entries come from GetOdbInfo. The dynamic properties are used only when
            // GetOdbInfo returns null, not when its dictionary lacks the keys.
            var values = BaseElement.GetOdbInfo() ?? BaseElement.GetDynamicProps();

            // If neither source gave a dictionary, the null-conditional call yields null.
            // Comparing with true then sends it to the else branch, so OdbName becomes null. A key
            // that is present with a null value is instead passed on as the text "NULL".
            if (values?.TryGetValue(new Symbol("ODB_NAME"), out var temp) == true)
            {

                OdbName = new OfmlResult(temp?.ToString() ?? "NULL").As<string>();
            }
            else
            {
                OdbName = null;
            }


            // temp is reused from the first lookup. TryGetValue overwrites it, so an ODB_NAME
            // value never leaks into OdbParams.
            if (values?.TryGetValue(new Symbol("ODB_PARAMETERS"), out temp) == true)
            {
                OdbParams = new OfmlResult(temp?.ToString() ?? "NULL").As<string>();
            }
            else
            {
                OdbParams = null;
            }


        }
    }


}
