/*
 * Parses a two-element OFML vector holding a list of class names and a mode flag into a
 * DebugClasses object, and returns null when the vector has any other length.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using System.Linq;

namespace BRAMETRA.Ofml.Converters.Result
{
    [Internal.ResultConversion(typeof(DebugClasses))]
    public class ResultToDebugClassesConverter : IResultConverter<DebugClasses>, Internal.IResultConverter
    {
        public DebugClasses ConvertResult(string result)
        {
            OfmlVector<string> resultVector = new OfmlVector<string>(result);

            if (resultVector.Count != 2)
                return null;

            OfmlList<string> classes = new OfmlList<string>(resultVector[0]);
            string classMode = resultVector[1];

            var debugClasses = new DebugClasses();
            // Each class name has its surrounding double quotes removed before it is stored.
            debugClasses.Classes.AddRange(classes.Select(x => x.Trim('\"')));

            // An empty class list forces DebugAllClasses whatever the flag says; otherwise "0"
            // selects include, and any other text, such as "1", selects exclude.
            if (debugClasses.Classes.Count == 0)
                debugClasses.ClassMode = DebugClassMode.DebugAllClasses;
            else
                debugClasses.ClassMode = (classMode == "0") ? DebugClassMode.IncludeSpecifiedClasses : DebugClassMode.ExcludeSpecifiedClasses;

            return debugClasses;
        }

        #region Explicit interface

        object Internal.IResultConverter.ConvertResult(string result)
        {
            return ConvertResult(result);
        }

        #endregion
    }
}
