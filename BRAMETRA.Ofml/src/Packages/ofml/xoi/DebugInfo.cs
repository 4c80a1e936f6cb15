/*
 * Renders debug settings as a vector. It is empty when EnableDebugInfo is false; otherwise it
 * holds four positional entries.
 */
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Extensions;

namespace BRAMETRA.Ofml.Packages.ofml.xoi
{

    //DISC: Strukt: ofml::xoi::debugInfo
    public class DebugInfo
    {

        public bool EnableDebugInfo { get; set; } = true;

        //WARN: Diese Property ist mit EnableDebugInfo verbunden.
        public DebugModes Modes { get; set; }

        public uint TraceLevel { get; set; } = 1;

        public uint DetailLevel { get; set; } = 1;

        //WARN: Diese Property ist mit EnableDebugInfo verbunden.
        public DebugOutput Output { get; set; }

        public override string ToString()
        {
            // Entries are positional, so reordering the Add calls changes what each slot holds.
            OfmlVector<object> list = new OfmlVector<object>();
            if (EnableDebugInfo)
            {
                // Modes and Output are read only in this branch; when debug info is disabled they
                // are not touched.
                list.Add(new OfmlList<object>(Modes.ToOfmlValues()));
                list.Add(TraceLevel);
                list.Add(DetailLevel);
                list.Add(Output.GetOfmlValue());
            }

            return list.ToString();
        }
    }
}
