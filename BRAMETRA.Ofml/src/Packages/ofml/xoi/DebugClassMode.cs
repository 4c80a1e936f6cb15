namespace BRAMETRA.Ofml.Packages.ofml.xoi
{
    public enum DebugClassMode
    {
        /// <summary>
        /// Debugging is done for all classes. The parameters classes is ignored.
        /// </summary>
        [OfmlValue("1")]
        DebugAllClasses = 0,

        /// <summary>
        /// The following classes are output for debugging.
        /// </summary>
        [OfmlValue("0")]
        IncludeSpecifiedClasses = 1,

        /// <summary>
        /// The following classes are not output for debugging.
        /// </summary>
        [OfmlValue("1")]
        ExcludeSpecifiedClasses = 2
    }
}
