/*
 * Property state as combinable bits, for example Visible | Editable = 3.
 */
using System;

namespace BRAMETRA.Ofml.Packages.ofml.oi
{
    [Flags]
    public enum Property2State
    {
        None = 0,

        Visible = 1,
        
        Editable = 2,
        
        InputRequired = 4
    }
}
