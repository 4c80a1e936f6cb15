/*
 * Holds a list of class names and a mode, and renders both as text: a list, then ", ", then the
 * mode's value from GetOfmlValue.
 */
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Extensions;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    //DISC: Strukt.: ofml::xoi::debugClasses
    public class DebugClasses
    {
        public List<string> Classes { get; set; } = new List<string>();

        public DebugClassMode ClassMode { get; set; } = DebugClassMode.IncludeSpecifiedClasses;

        public override string ToString()
        {
            return $"{BuildOfmlListForClasses()}, {ClassMode.GetOfmlValue()}";
        }

        private string BuildOfmlListForClasses()
        {
            OfmlList<string> list = new OfmlList<string>();
            // In DebugAllClasses mode the list stays empty, whatever Classes holds.
            if (ClassMode != DebugClassMode.DebugAllClasses)
            {
                // Drops blank entries, then trims and quotes the rest. For example, [" A ", "",
                // "B"] becomes the two entries "\"A\"" and "\"B\"".
                list.AddRange((from x in Classes where !string.IsNullOrWhiteSpace(x) select x.Trim() into x select "\"" + x + "\"").ToList());
            }

            return list.ToString();
        }
    }
}
