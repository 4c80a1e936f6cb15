/*
 * Builds a DebugInfo from a four-element OFML vector of modes, trace level, detail level and
 * output target. "NULL", or a vector of any other length, gives null.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.xoi;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(DebugInfo))]
    public class ResultToDebugInfoConverter : IResultConverter<DebugInfo>, Internal.IResultConverter
    {
        public DebugInfo ConvertResult(string result)
        {
            if (result == "NULL")
                return null;

            OfmlVector<string> resultVector = new OfmlVector<string>(result);

            if (resultVector.Count != 4)
                return null;

            OfmlList<string> modes = new OfmlList<string>(resultVector[0]);
            string traceLevel = resultVector[1];
            string detailLevel = resultVector[2];
            string output = resultVector[3];

            DebugModes modeFlags = DebugModes.None;

            foreach (var mode in modes)
            {
                // Each symbol loses its leading @ and is parsed case-sensitively by enum member
                // name, with unknown names skipped, so [@Info, @Warn] yields Info | Warn = 9.
                if (System.Enum.TryParse(mode.TrimStart('@'), out DebugModes currentMode))
                    modeFlags |= currentMode;
            }

            // A level that fails to parse as uint stays 0.
            uint.TryParse(traceLevel, out uint trace);
            uint.TryParse(detailLevel, out uint detail);

            // Only "file", after quote trimming, selects file output; any other text falls back to
            // stderr.
            DebugOutput debugOutput = output.Trim('\"') == DebugOutput.file.ToString() ? DebugOutput.file : DebugOutput.stderr;

            return new DebugInfo() { DetailLevel = detail, TraceLevel = trace, Output = debugOutput, Modes = modeFlags, EnableDebugInfo = true };
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
