/*
 * Builds the details view for a Primitive element: its name, type and type hierarchy, plus nested
 * view models for position, rotation and four bounding boxes. The Display attributes' group and
 * order arrange these for a property grid. The constructor creates each nested view model around
 * delegates of the same element, then calls EvalProperties to read the plain values and refresh
 * every child. Refresh repeats that evaluation and then raises one change notification covering
 * all properties. TopViewModel adds its own values and calls this Refresh from its own.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.cobra.lang;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System;
using System.Collections.Generic;
using ComponentModel = System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.brametra.afml
{
    public class PrimitiveViewModel : DetailsViewModel<Primitive>
    {
        private string _Name;
        private OfmlType _Type;
        private List<OfmlType> _TypeHierarchy;
        private PositionViewModel _Position;
        private RotationViewModel _Rotation;

        private BoundingBoxViewModel _LocalBounds;
        private BoundingBoxViewModel _LocalGeoBounds;
        private BoundingBoxViewModel _WorldBounds;
        private BoundingBoxViewModel _WorldGeoBounds;

        public PrimitiveViewModel(Primitive ofmlElement) : base(ofmlElement)
        {
            // The children must exist before EvalProperties, which calls Refresh on each of them.
            // Each child constructor has also already refreshed itself once, so construction reads
            // them twice.
            this.Position = new PositionViewModel(ofmlElement);
            this.Rotation = new RotationViewModel(ofmlElement);

            // Each box receives a method group of the element as its delegate, so later refreshes
            // re-query the element instead of keeping a snapshot.
            this.LocalBounds = new BoundingBoxViewModel(ofmlElement.GetLocalBounds);
            this.LocalGeoBounds = new BoundingBoxViewModel(ofmlElement.GetLocalGeoBounds);
            this.WorldBounds = new BoundingBoxViewModel(ofmlElement.GetWorldBounds);
            this.WorldGeoBounds = new BoundingBoxViewModel(ofmlElement.GetWorldGeoBounds);
            EvalProperties();
        }

        /// <summary>
        /// The Order values put Name and Type first in the Element group. Top's entries (10 to 12)
        /// come before Position (13) and Rotation (14) in the Geometry group, and the bounding
        /// boxes follow at 20 to 23.
        /// </summary>
        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Name_Name), Description = nameof(ObjectDetailsView.Name_Description), GroupName = nameof(ObjectDetailsView.Group_Element), Order = 0)]
        public string Name
        {
            get => this._Name;
            protected set => SetProperty(ref this._Name, value, nameof(Name));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Type_Name), Description = nameof(ObjectDetailsView.Type_Description), GroupName = nameof(ObjectDetailsView.Group_Element), Order = 1)]
        public OfmlType Type
        {
            get => this._Type;
            protected set => SetProperty(ref this._Type, value, nameof(Type));
        }

        /// <summary>
        /// Hidden from the grid by Browsable(false) but still bindable.
        /// </summary>
        [ComponentModel.Browsable(false)]
        public List<OfmlType> TypeHierarchy
        {
            get => this._TypeHierarchy;
            protected set => SetProperty(ref this._TypeHierarchy, value, nameof(TypeHierarchy));
        }

        /// <summary>
        /// ExpandableObjectConverter lets the grid expand the nested view model into its own
        /// properties, with its ToString as the collapsed text; the other nested entries below use
        /// it the same way.
        /// </summary>
        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Position_Name), Description = nameof(ObjectDetailsView.Position_Description), GroupName = nameof(ObjectDetailsView.Group_Geometry), Order = 13)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public PositionViewModel Position
        {
            get => this._Position;
            protected set => SetProperty(ref this._Position, value, nameof(Position));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Rotation_Name), Description = nameof(ObjectDetailsView.Rotation_Description), GroupName = nameof(ObjectDetailsView.Group_Geometry), Order = 14)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public RotationViewModel Rotation
        {
            get => this._Rotation;
            protected set => SetProperty(ref this._Rotation, value, nameof(Rotation));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.LocalBounds_Name), Description = nameof(ObjectDetailsView.LocalBounds_Description), GroupName = nameof(ObjectDetailsView.Group_BoundingBox), Order = 20)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public BoundingBoxViewModel LocalBounds
        {
            get => this._LocalBounds;
            protected set => SetProperty(ref this._LocalBounds, value, nameof(LocalBounds));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.LocalGeoBounds_Name), Description = nameof(ObjectDetailsView.LocalGeoBounds_Description), GroupName = nameof(ObjectDetailsView.Group_BoundingBox), Order = 21)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public BoundingBoxViewModel LocalGeoBounds
        {
            get => this._LocalGeoBounds;
            protected set => SetProperty(ref this._LocalGeoBounds, value, nameof(LocalGeoBounds));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.WorldBounds_Name), Description = nameof(ObjectDetailsView.WorldBounds_Description), GroupName = nameof(ObjectDetailsView.Group_BoundingBox), Order = 22)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public BoundingBoxViewModel WorldBounds
        {
            get => this._WorldBounds;
            protected set => SetProperty(ref this._WorldBounds, value, nameof(WorldBounds));
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.WorldGeoBounds_Name), Description = nameof(ObjectDetailsView.WorldGeoBounds_Description), GroupName = nameof(ObjectDetailsView.Group_BoundingBox), Order = 23)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        public BoundingBoxViewModel WorldGeoBounds
        {
            get => this._WorldGeoBounds;
            protected set => SetProperty(ref this._WorldGeoBounds, value, nameof(WorldGeoBounds));
        }

        public override void Refresh()
        {
            EvalProperties();
            // Passing null as the property name is the INotifyPropertyChanged signal that every
            // property may have changed, so bound views re-read them all, including the nested
            // view model references.
            this.OnPropertyChanged(null);
        }

        private void EvalProperties()
        {
            this.Name = this.OfmlElement.GetName();
            // Type comes from the element's MObject through Funcs.typeOf, and the hierarchy from
            // xOiFuncs.xOiGetClasses on the same object.
            this.Type = Funcs.typeOf(this.OfmlElement.MObject);
            this.TypeHierarchy = xOiFuncs.xOiGetClasses(this.OfmlElement.MObject);
            // Child refreshes update the nested view models in place; the references themselves
            // are not replaced.
            this.Position.Refresh();
            this.Rotation.Refresh();
            this.LocalBounds.Refresh();
            this.LocalGeoBounds.Refresh();
            this.WorldBounds.Refresh();
            this.WorldGeoBounds.Refresh();
        }

    }
}
