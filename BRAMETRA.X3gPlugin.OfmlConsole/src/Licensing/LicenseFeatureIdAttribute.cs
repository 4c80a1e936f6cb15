/*
 * Marks a field with a feature identifier string; AttributeUsage restricts it to fields and allows
 * at most one instance per field.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Licensing
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class LicenseFeatureIdAttribute : Attribute
    {
        #region Ctor

        public LicenseFeatureIdAttribute(string featureId)
        {
            FeatureId = featureId;
        }

        #endregion Ctor

        #region Public Properties

        public string FeatureId { get; }

        #endregion Public Properties
    }
}
