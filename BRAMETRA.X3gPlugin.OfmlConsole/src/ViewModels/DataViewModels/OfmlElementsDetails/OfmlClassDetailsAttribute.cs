/*
 * Field attribute for DetailType members. It gives a detail type the sub-namespace used to find
 * its view model classes, plus a localizable name and description. Name and description are kept
 * in an inner DisplayAttribute, so they are resolved through its resource lookup. The mapping
 * reads this attribute by reflection to build view model type names, page titles and descriptions.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels.OfmlElementsDetails
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    internal class OfmlClassDetailsAttribute : Attribute
    {
        #region Fields (1)

        private readonly DisplayAttribute _DisplayAttribute;

        #endregion Fields

        #region Constructors (1)

        internal OfmlClassDetailsAttribute(string nameSpace)
        {
            _DisplayAttribute = new DisplayAttribute();
            Namespace = nameSpace;
        }

        #endregion Constructors

        #region Properties (4)

        public string Namespace { get; }
        public Type ResourceType
        {
            get => _DisplayAttribute.ResourceType;
            set => _DisplayAttribute.ResourceType = value;
        }
        public string Description
        {
            get => _DisplayAttribute.Description;
            set => _DisplayAttribute.Description = value;
        }
        public string Name
        {
            get => _DisplayAttribute.Name;
            set => _DisplayAttribute.Name = value;
        }

        #endregion Properties

        #region Members (2)

        /// <summary>
        /// When ResourceType is set, DisplayAttribute treats the stored text as a resource key and
        /// returns the localized string. Otherwise it returns the text as stored.
        /// </summary>
        public string GetDescription()
        {
            return _DisplayAttribute.GetDescription();
        }
        public string GetName()
        {
            return _DisplayAttribute.GetName();
        }

        #endregion Members
    }
}
