/*
 * Enumerates the planner scopes known by name, with each member's Description holding the scope's
 * actual text, since characters such as ':' cannot appear in an identifier. The identifiers follow
 * the text: a single colon becomes one underscore (eai:ebasket gives eai_ebasket) and the GF::
 * prefix becomes gf_.
 */
using System.ComponentModel;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes {

    public enum KnownPlannerScope {

        [Description("_data")]
        _data,

        [Description("_fapi")]
        _fapi,

        [Description("_gf")]
        _gf,

        [Description("_odb")]
        _odb,

        [Description("eai:ebasket")]
        eai_ebasket,

        [Description("eai:edsr")]
        eai_edsr,

        [Description("eai:eedwg")]
        eai_eedwg,

        [Description("eai:efapi")]
        eai_efapi,

        [Description("eai:efw")]
        eai_efw,

        [Description("eai:egf")]
        eai_egf,

        [Description("eai:emd")]
        eai_emd,

        [Description("eai:emp")]
        eai_emp,

        [Description("eai:eobt")]
        eai_eobt,

        [Description("eai:eproduct")]
        eai_eproduct,

        [Description("eai:eproject")]
        eai_eproject,

        [Description("eai:etwodim")]
        eai_etwodim,

        [Description("eai:evci2obt")]
        eai_evci2obt,

        [Description("fandc:basket")]
        fandc_basket,

        [Description("fandc:fcp")]
        fandc_fcp,

        [Description("fandc:fw")]
        fandc_fw,

        [Description("fandc:fwi")]
        fandc_fwi,

        [Description("fandc:obs")]
        fandc_obs,

        [Description("fandc:obtui")]
        fandc_obtui,

        [Description("fandc:product")]
        fandc_product,

        [Description("fandc:xbasket")]
        fandc_xbasket,

        /// <summary>
        /// Text that already starts with an underscore gives two: GF::_afml becomes gf__afml, which
        /// keeps it distinct from gf_afml for GF::afml.
        /// </summary>
        [Description("GF::_afml")]
        gf__afml,

        [Description("GF::afml")]
        gf_afml,

        [Description("GF::_generic")]
        gf__generic,

        /// <summary>
        /// Case differs here, as the identifier gf_xoi maps to the uppercase GF::XOI.
        /// </summary>
        [Description("GF::XOI")]
        gf_xoi,

        [Description("GF::OI")]
        gf_oi,

        /// <summary>
        /// From here the x3g texts equal their identifiers, as do the four leading underscore
        /// entries.
        /// </summary>
        [Description("x3g_db")]
        x3g_db,

        [Description("x3g_io")]
        x3g_io,

        [Description("x3g_plugin")]
        x3g_plugin,

        [Description("x3g2xb")]
        x3g2xb,

        [Description("x3gpl")]
        x3gpl,
    }
}
