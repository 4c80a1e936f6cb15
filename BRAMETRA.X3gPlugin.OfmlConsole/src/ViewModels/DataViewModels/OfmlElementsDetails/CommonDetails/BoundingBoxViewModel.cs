/*
 * Wraps a delegate that returns a pair of minimum and maximum points and exposes them as formatted
 * strings for a property grid. The constructor stores the delegate and calls Refresh at once. Each
 * later Refresh re-reads both points, and assigning them through the private properties raises
 * change notifications for the Minimum, Maximum and Dimensions strings that depend on them. Only
 * the two points are stored; the strings are rebuilt on every read.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using System;
using ComponentModel = System.ComponentModel;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails.CommonDetails
{
    using X3gPlugin = X3g.Plugin;
    public class BoundingBoxViewModel : BRAMETRA.Mvvm.ViewModelBase
    {
        //fields
        private X3gPlugin.GeVec3f _BoundingBoxMinPoint;
        private X3gPlugin.GeVec3f _BoundingBoxMaxPoint;

        //constructor
        internal BoundingBoxViewModel(Func<Tuple<X3gPlugin.GeVec3f, X3gPlugin.GeVec3f>> boundingBoxFunc)
        {
            this.BoundingBoxFunc = boundingBoxFunc;
            this.Refresh();
        }

        //properties

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Minimum_Name), Description = nameof(ObjectDetailsView.Minimum_Description))]
        public string Minimum
        {
            get { return new OfmlVector<float>(this._BoundingBoxMinPoint.x, this._BoundingBoxMinPoint.y, this._BoundingBoxMinPoint.z).ToString(); }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Maximum_Name), Description = nameof(ObjectDetailsView.Maximum_Description))]
        public string Maximum
        {
            get { return new OfmlVector<float>(this._BoundingBoxMaxPoint.x, this._BoundingBoxMaxPoint.y, this._BoundingBoxMaxPoint.z).ToString(); }
        }

        [DataAnnotations.Display(ResourceType = typeof(ObjectDetailsView), Name = nameof(ObjectDetailsView.Dimensions_Name), Description = nameof(ObjectDetailsView.DimensionsBoundingBox_Description))]
        public string Dimensions
        {
            get
            {
                // Dimensions is the max point plus the min point multiplied by (-1, -1, -1), using
                // GeVec3f's own operators, so it is derived from the current points on each read
                // and never stored.
                var dimensions = this.BoundingBoxMaxPoint + this.BoundingBoxMinPoint * (new X3gPlugin.GeVec3f(-1f, -1f, -1f));
                return new OfmlVector<float>(dimensions.x, dimensions.y, dimensions.z).ToString();
            }
        }

        private Func<Tuple<X3gPlugin.GeVec3f, X3gPlugin.GeVec3f>> BoundingBoxFunc { get; }

        private X3gPlugin.GeVec3f BoundingBoxMinPoint
        {
            get => _BoundingBoxMinPoint;
            // Listing Minimum and Dimensions here is what makes bindings to those computed strings
            // update when the minimum point changes; the max setter does the same for Maximum.
            set => SetProperty(ref _BoundingBoxMinPoint, value, nameof(BoundingBoxMinPoint), nameof(Minimum), nameof(Dimensions));
        }
        private X3gPlugin.GeVec3f BoundingBoxMaxPoint
        {
            get => _BoundingBoxMaxPoint;
            set => SetProperty(ref _BoundingBoxMaxPoint, value, nameof(BoundingBoxMaxPoint), nameof(Maximum), nameof(Dimensions));
        }

        //methodes
        public override string ToString()
        {
            // Only the two corner points go into the text, one per line; Dimensions is left out.
            return this.Minimum + Environment.NewLine + this.Maximum;
        }


        internal void Refresh()
        {
            var boundingBox = this.BoundingBoxFunc?.Invoke();
            // A null delegate and a null result both fall back to a new default-constructed
            // GeVec3f for each point, so Refresh does not throw on either.
            this.BoundingBoxMinPoint = boundingBox?.Item1 ?? new X3gPlugin.GeVec3f();
            this.BoundingBoxMaxPoint = boundingBox?.Item2 ?? new X3gPlugin.GeVec3f();
        }
    }
}
