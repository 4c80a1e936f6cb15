/*
 * Extends the primitive details with three switches for a Top element, each mirroring the
 * element's hidden, selectable or IsEnabledCD state and writing changes back to it. The values are
 * read in EvalProperties, which runs after the base constructor and again before the base Refresh.
 */
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using System;
using System.Linq;
using ComponentModel = System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails.brametra.afml
{
    public class TopViewModel : PrimitiveViewModel
    {
        private bool _IsVisible;
        private bool _IsSelectable;
        private bool _IsEnabledCD;
        public TopViewModel(Top ofmlElement) : base(ofmlElement)
        {
            // TopElement is assigned only after the base constructor has run. The private
            // EvalProperties here is a separate method, not an override, so the base construction
            // never calls it.
            this.TopElement = ofmlElement;
            EvalProperties();
        }

        /// <summary>
        /// The name is split on '.' with empty parts dropped, and at least three parts are needed:
        /// "a.b.c" gives true, while "a..b" gives two parts and false.
        /// </summary>
        [ComponentModel.Browsable(false)]
        public bool VisibilityCanBeChanged => this.Name.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Count() >= 3;

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.IsVisible_Name), Description = nameof(ObjectDetailsView.IsVisible_Description), GroupName = nameof(ObjectDetailsView.Group_Geometry), Order = 10)]
        public bool IsVisible
        {
            get => this._IsVisible;
            set
            {
                // When the name does not qualify, the request is ignored without a notification.
                // Show or Hide is only called when SetProperty returns true.
                if (!this.VisibilityCanBeChanged) return;
                if (SetProperty(ref this._IsVisible, value, nameof(IsVisible)))
                {
                    if (value)
                        this.TopElement.Show();
                    else
                        this.TopElement.Hide();
                }

            }
        }
        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.IsSelectable_Name), Description = nameof(ObjectDetailsView.IsSelectable_Description), GroupName = nameof(ObjectDetailsView.Group_Geometry), Order = 11)]
        public bool IsSelectable
        {
            get => this._IsSelectable;
            set
            {
                if (SetProperty(ref this._IsSelectable, value, nameof(IsSelectable)))
                {
                    if (value)
                        this.TopElement.Selectable();
                    else
                        this.TopElement.NotSelectable();
                }
            }
        }
        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.IsEnabledCD_Name), Description = nameof(ObjectDetailsView.IsEnabledCD_Description), GroupName = nameof(ObjectDetailsView.Group_Geometry), Order = 12)]
        public bool IsEnabledCD
        {
            get => this._IsEnabledCD;
            set
            {
                if (SetProperty(ref this._IsEnabledCD, value, nameof(IsEnabledCD)))
                {
                    if (value)
                        this.TopElement.EnableCD();
                    else
                        this.TopElement.DisableCD();

                }
            }
        }

        [ComponentModel.Browsable(false)]
        protected Top TopElement { get; }

        public override void Refresh()
        {
            EvalProperties();
            base.Refresh();
        }


        private void EvalProperties()
        {
            // IsVisible is set through SetProperty directly, which skips the public setter's name
            // check and its Show or Hide calls. The other two go through their public setters, so
            // when the value read differs from the cached one, the setter sends the same state
            // back to the element.
            SetProperty(ref this._IsVisible, !this.TopElement.IsHidden(), nameof(IsVisible));
            this.IsSelectable = this.TopElement.IsSelectable();
            this.IsEnabledCD = this.TopElement.IsEnabledCD();
        }
    }
}
