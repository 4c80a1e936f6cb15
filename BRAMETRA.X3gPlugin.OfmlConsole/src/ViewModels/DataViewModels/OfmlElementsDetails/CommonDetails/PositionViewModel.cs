/*
 * Binds an element's position and its mask of unlocked translation axes to editable properties.
 * The public constructors reduce an IF_Base or a Primitive to four delegates that get and set the
 * axes and the position, so the rest of the class works the same for both. Refresh pulls both
 * values from the element. The setters of X, Y, Z and the three axis flags change the cached copy
 * first, push the whole value back through the matching delegate, and then raise a notification.
 * The cached position is not re-read after a write, so it only reflects the element again after
 * the next Refresh.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using System;
using System.Windows;
using ComponentModel = System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    using X3gPlugin = X3g.Plugin;
    public class PositionViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        //fields
        private X3gPlugin.GeVec3f _Position;
        /// <summary>
        /// Bit mask of Axes flags; each IsXxxAxisUnlocked property reads or toggles one of PX, PY
        /// and PZ in it.
        /// </summary>
        private Axes _TranslationAxes;

        //constructor
        internal PositionViewModel(BRAMETRA.Ofml.Packages.IF_Base element) : this(element.GetTrAxis, element.GetPosition, element.SetTrAxis, element.SetPosition) { }

        internal PositionViewModel(Primitive element) : this(element.GetTrAxis, element.GetPosition, element.SetTrAxis, element.SetPosition) { }

        private PositionViewModel(Func<Axes> getTrAxis, Func<X3gPlugin.GeVec3f> getPosition, Action<Axes> setTrAxis, Action<GeVec3fArg> setPosition)
        {
            this.GetTrAxis = getTrAxis;
            this.GetPosition = getPosition;
            this.SetTrAxis = setTrAxis;
            this.SetPosition = setPosition;

            this.Refresh();
        }

        //properties
        [ComponentModel.Browsable(false)]
        public bool IsXAxisUnlocked
        {
            get { return this._TranslationAxes.HasFlag(Axes.PX); }
            set
            {
                // The mask is edited in place and sent whole, so each flag setter leaves the other
                // two flags as they were; for example, mask PX|PZ with IsYAxisUnlocked set to true
                // becomes PX|PY|PZ.
                if (value) this._TranslationAxes |= Axes.PX; else this._TranslationAxes &= ~Axes.PX;
                SetTrAxis(this._TranslationAxes);
                this.OnPropertyChanged(nameof(IsXAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsYAxisUnlocked
        {
            get { return this._TranslationAxes.HasFlag(Axes.PY); }
            set
            {
                if (value) this._TranslationAxes |= Axes.PY; else this._TranslationAxes &= ~Axes.PY;
                SetTrAxis(this._TranslationAxes);
                this.OnPropertyChanged(nameof(IsYAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsZAxisUnlocked
        {
            get { return this._TranslationAxes.HasFlag(Axes.PZ); }
            set
            {
                if (value) this._TranslationAxes |= Axes.PZ; else this._TranslationAxes &= ~Axes.PZ;
                SetTrAxis(this._TranslationAxes);
                this.OnPropertyChanged(nameof(IsZAxisUnlocked));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.XPosition_Name), Description = nameof(ObjectDetailsView.XPosition_Description))]
        public float X
        {
            get => this.Position.x;
            set
            {
                // Only one component of the cached vector changes; the other two keep their cached
                // values and are sent along with it, wrapped in a GeVec3fArg.
                this._Position.x = value;
                this.SetPosition(new GeVec3fArg(this.Position));
                this.OnPropertyChanged(nameof(this.X));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.YPosition_Name), Description = nameof(ObjectDetailsView.YPosition_Description))]
        public float Y
        {
            get => this.Position.y;
            set
            {
                this._Position.y = value;
                this.SetPosition(new GeVec3fArg(this.Position));
                this.OnPropertyChanged(nameof(this.Y));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ZPosition_Name), Description = nameof(ObjectDetailsView.ZPosition_Description))]
        public float Z
        {
            get => this.Position.z;
            set
            {
                this._Position.z = value;
                this.SetPosition(new GeVec3fArg(this.Position));
                this.OnPropertyChanged(nameof(this.Z));
            }
        }

        private Func<Axes> GetTrAxis { get; }
        private Func<X3gPlugin.GeVec3f> GetPosition { get; }
        private Action<Axes> SetTrAxis { get; }
        private Action<GeVec3fArg> SetPosition { get; }

        private X3gPlugin.GeVec3f Position
        {
            get => _Position;
            // Naming X, Y and Z here lets a Refresh that replaces the whole vector update all
            // three bound coordinates.
            set => SetProperty(ref _Position, value, nameof(Position), nameof(X), nameof(Y), nameof(Z));
        }
        private Axes TranslationAxis
        {
            get => _TranslationAxes;
            set => SetProperty(ref _TranslationAxes, value, nameof(TranslationAxis), nameof(IsXAxisUnlocked), nameof(IsYAxisUnlocked), nameof(IsZAxisUnlocked));
        }

        //methodes
        internal void Refresh()
        {
            // Both assignments go through the private setters, so the dependent coordinates and
            // axis flags are re-announced.
            this.Position = this.GetPosition();
            this.TranslationAxis = this.GetTrAxis();
        }
        public override string ToString()
        {
            // Collapsed text shown for the expandable position entry.
            return new OfmlVector<float>(this.X, this.Y, this.Z).ToString();
        }
    }
}
