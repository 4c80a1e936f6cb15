namespace BRAMETRA.X3gPlugin.OfmlConsole.Logging
{
    /// <summary>
    /// Represents the source code which calls logger 
    /// </summary>
    public class Caller
    {
        /// <summary>
        /// Gets the file name from path.
        /// </summary>
        /// <value>
        /// The file name.
        /// </value>
        public string FileName => System.IO.Path.GetFileName(this.FilePath);

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the member name aka function where you can call WriteMessage.
        /// </summary>
        /// <value>
        /// The member name.
        /// </value>
        public string MemberName { get; set; }

        /// <summary>
        /// Gets or sets the line number where WriteMessage is invoked.
        /// </summary>
        /// <value>
        /// The line number.
        /// </value>
        public int LineNumber { get; set; }
    }
}
