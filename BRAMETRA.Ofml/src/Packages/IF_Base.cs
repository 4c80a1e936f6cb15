using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.brametra.afml;
using BRAMETRA.Ofml.Packages.brametra.found;
using System;
using X3g.Plugin;

namespace BRAMETRA.Ofml.Packages
{
    public interface IF_Base : IF_MObject
    {
        /// <summary>
        /// Disables the collision detection of this instance and its children.
        /// </summary>
        void DisableCD();

        /// <summary>
        /// Enables the collision detection of this instance and its children.
        /// </summary>
        void EnableCD();

        /// <summary>
        /// Gets the dynamic properties of the instance.
        /// </summary>
        OfmlHash GetDynamicProps();

        /// <summary>
        /// Gets the local bounding box of the instance.
        /// </summary>
        Tuple<GeVec3f, GeVec3f> GetLocalBounds();

        /// <summary>
        /// Gets the local geometry bounding box of the instance.
        /// </summary>
        Tuple<GeVec3f, GeVec3f> GetLocalGeoBounds();

        /// <summary>
        /// Gets the meta data information from ODB.
        /// </summary>
        OfmlHash GetOdbInfo();

        /// <summary>
        /// Gets the current position of the instance.
        /// </summary>
        GeVec3f GetPosition();

        /// <summary>
        /// Gets the current rotation of the instance of the given axis.
        /// </summary>
        /// <param name="axis">The axis</param>
        float GetRotation(Axes axis);

        /// <summary>
        /// Gets the current rotation axis of the instance.
        /// </summary>
        Axes GetRtAxis();

        /// <summary>
        /// Gets the current translation axis of the instance.
        /// </summary>
        Axes GetTrAxis();

        /// <summary>
        /// Gets the world bounding box of the instance.
        /// </summary>
        Tuple<GeVec3f, GeVec3f> GetWorldBounds();

        /// <summary>
        /// Gets the world geometry bounding box of the instance.
        /// </summary>
        Tuple<GeVec3f, GeVec3f> GetWorldGeoBounds();

        /// <summary>
        /// Hides the instance.
        /// </summary>
        void Hide();

        /// <summary>
        /// Attribute for clients - selectable for all.
        /// </summary>
        void HierSelectable();

        /// <summary>
        /// Gets the cutable mode of the instance.
        /// </summary>
        CutableMode IsCutable();

        /// <summary>
        /// Determines whether the collision detection of the instance is enabled or disabled.
        /// </summary>
        bool IsEnabledCD();

        /// <summary>
        /// Determines whether the instance is hidden or not.
        /// </summary>
        bool IsHidden();

        /// <summary>
        /// Determines whether the instance is selectable or not.
        /// </summary>
        bool IsSelectable();

        /// <summary>
        /// Moves the instance to the provided world position.
        /// </summary>
        /// <param name="worldPosition">The world position.</param>
        void MoveTo(GeVec3fArg worldPosition);

        /// <summary>
        /// This instance not selectable with evaluation tool 'List features in object area'.
        /// </summary>
        void NotHierSelectable();

        /// <summary>
        /// This instance not selectable with evaluation tool 'List feature'.
        /// </summary>
        void NotSelectable();

        /// <summary>
        /// Rotates the instance for the given arc on the provided axis.
        /// </summary>
        /// <param name="axis">The axis</param>
        /// <param name="arc">The arc</param>
        void Rotate(Axes axis, float arc);

        /// <summary>
        /// Sets the mode of the instance.
        /// </summary>
        /// <param name="mode">The mode</param>
        void SetCutable(CutableMode mode);

        /// <summary>
        /// This instance is selectable with evaluation tool 'List feature'.
        /// </summary>
        void Selectable();

        /// <summary>
        /// Sets the position of the instance to the provided position.
        /// </summary>
        /// <param name="position">The position.</param>
        void SetPosition(GeVec3fArg position);

        /// <summary>
        /// Sets the rotation axes of the instance.
        /// </summary>
        /// <param name="axes">The axes</param>
        void SetRtAxis(Axes axes);

        /// <summary>
        /// Sets the translation axes of the instance.
        /// </summary>
        /// <param name="axes">The axes</param>
        void SetTrAxis(Axes axes);

        /// <summary>
        /// Shows the instance.
        /// </summary>
        void Show();

        /// <summary>
        /// Translates the instance for the given offset.
        /// </summary>
        /// <param name="offset">The offset</param>
        void Translate(GeVec3fArg offset);
    }
}
