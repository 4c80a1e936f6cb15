using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Wpf.DataAnnotations;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using System;
using System.Windows;
using ComponentModel = System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using MvvmUtilitiesComps = BRAMETRA.Mvvm.Utilities.Components;
using X3gPlugin = X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    public class RotationViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        //fields
        private float _XRotation;
        private float _YRotation;
        private float _ZRotation;
        private Axes _RotationAxes;

        //constructor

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
        public bool HandleValuesInGrad
        {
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
            get => this._RotationAxes.HasFlag(Axes.X);
            set
            {
                if (value) this._RotationAxes |= Axes.X; else this._RotationAxes &= ~Axes.X;
                SetRtAxis(this._RotationAxes);
                this.OnPropertyChanged(nameof(IsXAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsYAxisUnlocked
        {
            get => this._RotationAxes.HasFlag(Axes.Y);
            set
            {
                if (value) this._RotationAxes |= Axes.Y; else this._RotationAxes &= ~Axes.Y;
                SetRtAxis(this._RotationAxes);
                this.OnPropertyChanged(nameof(IsYAxisUnlocked));
            }
        }
        [ComponentModel.Browsable(false)]
        public bool IsZAxisUnlocked
        {
            get => this._RotationAxes.HasFlag(Axes.Z);
            set
            {
                if (value) this._RotationAxes |= Axes.Z; else this._RotationAxes &= ~Axes.Z;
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
                SetProperty(ref this._XRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.X, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(X));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.YRotation_Name), Description = nameof(ObjectDetailsView.YRotation_Description))]
        public float Y
        {
            get => this.ConvertRotationToDisplayValue(this._YRotation);
            set
            {
                var oldValue = this._YRotation;
                SetProperty(ref this._YRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.Y, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(Y));
            }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.ZRotation_Name), Description = nameof(ObjectDetailsView.ZRotation_Description))]
        public float Z
        {
            get => this.ConvertRotationToDisplayValue(this._ZRotation);
            set
            {
                var oldValue = this._ZRotation;
                SetProperty(ref this._ZRotation, this.ConvertDisplayValueToRotation(value), () => Rotate(Axes.Z, this.ConvertDisplayValueToRotation(value) - oldValue), nameof(Z));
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
            this._XRotation = this.GetRotation(Axes.X);
            this._YRotation = this.GetRotation(Axes.Y);
            this._ZRotation = this.GetRotation(Axes.Z);
            this.OnPropertyChanged(nameof(X), nameof(Y), nameof(Z));
            this.RotationAxis = this.GetRtAxis();
        }
        public override string ToString()
        {
            return new OfmlVector<float>(this.X, this.Y, this.Z).ToString();
        }
        private float ConvertRotationToDisplayValue(float value)
        {
            if (HandleValuesInGrad)
                return 360f / (2f * (float)Math.PI) * value;
            else
                return value;
        }
        private float ConvertDisplayValueToRotation(float value)
        {
            if (HandleValuesInGrad)
                return 2f * (float)Math.PI / 360f * value;
            else
                return value;
        }
    }
}
