namespace BRAMETRA.Ofml.Packages.ofml.xoi
{
    public enum DebugOutput
    {
        /// <summary>
        /// The output is sent to a file that can be defined using the current working directory. The directory has to be
        /// <c>{userdir}/config/XOL-OFML-Debug.log</c>.
        /// </summary>
        [OfmlValue("\"file\"")]
        file = 0,

        /// <summary>
        /// The output is sent to the standard error (stderr) output.
        /// </summary>
        [OfmlValue("\"stderr\"")]
        stderr = 1
    }
}
