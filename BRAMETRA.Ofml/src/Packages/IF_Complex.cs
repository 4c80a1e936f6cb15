namespace BRAMETRA.Ofml.Packages
{
    public interface IF_Complex : IOfmlInterface
    {
        /// <summary>
        /// Disables the collision detection for all child features located within the instance itself. This can be
        /// used to speed up collision detection.
        /// </summary>
        void DisableChildCD();

        /// <summary>
        /// Enables the collision detection for all child features located within the instance itself. This can be
        /// used to speed up collision detection.
        /// </summary>
        void EnableChildCD();

        /// <summary>
        /// Gets the depth of an instance
        /// </summary>
        float GetDepth();

        /// <summary>
        /// Gets the height of an instance
        /// </summary>
        float GetHeight();

        /// <summary>
        /// Gets the width of an instance
        /// </summary>
        float GetWidth();

        /// <summary>
        /// Determines whether the collision detection for child instances is enabled or disabled.
        /// </summary>
        /// <returns>True, in case collision detection for child instances is enabled, otherwise false.</returns>
        bool IsEnabledChildCD();
    }
}
