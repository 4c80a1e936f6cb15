/*
 * Binds an element's rotation about X, Y and Z and its mask of unlocked rotation axes to editable
 * properties. The display unit can be switched between the element's own value and degrees. As
 * with position, the constructors reduce an IF_Base or a Primitive to four delegates. The three
 * angles are cached in element units: reads convert them to display units, and writes convert
 * back, store the new angle and ask the element to rotate by the difference rather than to an
 * absolute angle. Refresh re-reads all three angles and the axis mask from the element.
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
    public class RotationViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        //fields
        private float _XRotation;
        private float _YRotation;
        private float _ZRotation;
        /// <summary>
        /// Bit mask of Axes flags; IsX/Y/ZAxisUnlocked read or toggle PX, PY and PZ in it and send
        /// the whole mask back through SetRtAxis.
        /// </summary>
        private Axes _RotationAxes;

        //constructor

        internal RotationViewModel(BRAMETRA.Ofml.Packages.IF_Base element) : this(element.GetRtAxis, element.GetRotation, element.SetRtAxis, element.Rotate) { }


        internal RotationViewModel(Primitive element) : this(element.GetRtAxis, element.GetRotation, element.SetRtAxis, element.Rotate) { }


        private RotationViewModel(Func<Axes> getRtAxis, Func<Axes, float> getRotation, Action<Axes> setRtAxis, Action<Axes, float> rotate)
        {
            this.GetRtAxis = getRtAxis;
            this.GetRotation = getRotation;
            this.SetRtAxis = setRtAxis;
            this.Rotate = rotate;

            this.Refresh();
        }

        //properties
        [ComponentModel.Browsable(false)]
        public bool HandleValuesInDegrees
        {
            // Backed by the application-wide UserSettings and read on every conversion, so every
            // rotation view model shares one choice. Its setter announces only this property, not
            // X, Y or Z.
            get => UserSettings.Default.ObjectDetails_AngleInputInDegrees;
            set
            {
                UserSettings.Default.ObjectDetails_AngleInputInDegrees = value;
                this.OnPropertyChanged();
            }
        }

        [ComponentModel.Browsable(false)]
        public bool IsXAxisUnlocked
        {
            get => this._RotationAxes.HasFlag(Axes.PX);
            set
            {
                if (value) this._RotationAxes |= Axes.PX; else this._RotationAxes &= ~Axes.PX;
                SetRtAxis(this._RotationAxes);
                this.OnPropertyChanged(nameof(IsXAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsYAxisUnlocked
        {
            get => this._RotationAxes.HasFlag(Axes.PY);
            set
            {
                if (value) this._RotationAxes |= Axes.PY; else this._RotationAxes &= ~Axes.PY;
                SetRtAxis(this._RotationAxes);
                this.OnPropertyChanged(nameof(IsYAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsZAxisUnlocked
        {
            get => this._RotationAxes.HasFlag(Axes.PZ);
            set
            {
                if (value) this._RotationAxes |= Axes.PZ; else this._RotationAxes &= ~Axes.PZ;
                SetRtAxis(this._RotationAxes);
                this.OnPropertyChanged(nameof(IsZAxisUnlocked));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.XRotation_Name), Description = nameof(ObjectDetailsView.XRotation_Description))]
        public float X
        {
            get => this.ConvertRotationToDisplayValue(this._XRotation);
            set
            {
                var oldValue = this._XRotation;
                // The delta is the new angle minus the cached one in element units. For example,
                // with degrees on, a cached 0 and an input of 90, the field becomes about 1.5708
                // and Rotate(PX, 1.5708) turns the element by that much. oldValue is captured
                // before SetProperty overwrites the field, so the callback still sees the previous
                // angle.
                SetProperty(ref this._XRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.PX, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(X));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.YRotation_Name), Description = nameof(ObjectDetailsView.YRotation_Description))]
        public float Y
        {
            get => this.ConvertRotationToDisplayValue(this._YRotation);
            set
            {
                var oldValue = this._YRotation;
                SetProperty(ref this._YRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.PY, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(Y));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ZRotation_Name), Description = nameof(ObjectDetailsView.ZRotation_Description))]
        public float Z
        {
            get => this.ConvertRotationToDisplayValue(this._ZRotation);
            set
            {
                var oldValue = this._ZRotation;
                SetProperty(ref this._ZRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.PZ, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(Z));
            }
        }

        private Func<Axes> GetRtAxis { get; }
        private Func<Axes, float> GetRotation { get; }
        private Action<Axes> SetRtAxis { get; }
        private Action<Axes, float> Rotate { get; }

        private Axes RotationAxis
        {
            get => _RotationAxes;
            set => SetProperty(ref _RotationAxes, value, nameof(RotationAxis), nameof(IsXAxisUnlocked), nameof(IsYAxisUnlocked), nameof(IsZAxisUnlocked));
        }


        //methodes

        internal void Refresh()
        {
            // The fields are written directly, bypassing SetProperty, and then one call announces
            // X, Y and Z together.
            this._XRotation = this.GetRotation(Axes.PX);
            this._YRotation = this.GetRotation(Axes.PY);
            this._ZRotation = this.GetRotation(Axes.PZ);
            this.OnPropertyChanged(nameof(X), nameof(Y), nameof(Z));
            // The mask goes through RotationAxis so the three IsXxxAxisUnlocked flags are
            // re-announced.
            this.RotationAxis = this.GetRtAxis();
        }
        public override string ToString()
        {
            return new OfmlVector<float>(this.X, this.Y, this.Z).ToString();
        }
        private float ConvertRotationToDisplayValue(float value)
        {
            // 360/(2π) is about 57.2958 per unit, so a stored π/2 shows as 90; with the setting
            // off, the value passes through unchanged.
            if (HandleValuesInDegrees)
                return 360f / (2f * (float)Math.PI) * value;
            else
                return value;
        }
        private float ConvertDisplayValueToRotation(float value)
        {
            // The inverse of ConvertRotationToDisplayValue: 180 entered in degrees becomes π,
            // about 3.1416.
            if (HandleValuesInDegrees)
                return 2f * (float)Math.PI / 360f * value;
            else
                return value;
        }
    }
}
