/*
 * Lists named groupings of planner scopes as enum members: each carries a ScopeCompilationName
 * string and one or more ScopeCompilation attributes, which take either KnownPlannerScope values,
 * singly or several at once, or a string literal. The groupings exist only as metadata on the
 * members, and the scopes they name come from KnownPlannerScope, whose Description texts give
 * their string forms.
 */
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes.DataAnnotations;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes {

    public enum DefaultPlannerScopeCompilation {

        /// <summary>
        /// All and Plugins are the only entries built from string literals instead of
        /// KnownPlannerScope values.
        /// </summary>
        [ScopeCompilationName("All")]
        [ScopeCompilation("*")]
        All,

        /// <summary>
        /// Default repeats the exact scope lists of EAI, OBK, FAPI and GF, but none of X3G or
        /// Plugins; because the attributes are copied rather than referenced, a scope added to one
        /// of those four entries must also be added here to keep Default their union.
        /// </summary>
        [ScopeCompilationName("Default")]
        [ScopeCompilation(KnownPlannerScope.eai_ebasket)]
        [ScopeCompilation(KnownPlannerScope.eai_edsr)]
        [ScopeCompilation(KnownPlannerScope.eai_eedwg)]
        [ScopeCompilation(KnownPlannerScope.eai_efapi)]
        [ScopeCompilation(KnownPlannerScope.eai_efw)]
        [ScopeCompilation(KnownPlannerScope.eai_egf)]
        [ScopeCompilation(KnownPlannerScope.eai_emd)]
        [ScopeCompilation(KnownPlannerScope.eai_emp)]
        [ScopeCompilation(KnownPlannerScope.eai_eobt)]
        [ScopeCompilation(KnownPlannerScope.eai_eproduct)]
        [ScopeCompilation(KnownPlannerScope.eai_eproject)]
        [ScopeCompilation(KnownPlannerScope.eai_etwodim)]
        [ScopeCompilation(KnownPlannerScope.eai_evci2obt)]
        [ScopeCompilation(KnownPlannerScope.fandc_basket)]
        [ScopeCompilation(KnownPlannerScope.fandc_fcp)]
        [ScopeCompilation(KnownPlannerScope.fandc_fw)]
        [ScopeCompilation(KnownPlannerScope.fandc_fwi)]
        [ScopeCompilation(KnownPlannerScope.fandc_obs)]
        [ScopeCompilation(KnownPlannerScope.fandc_obtui)]
        [ScopeCompilation(KnownPlannerScope.fandc_product)]
        [ScopeCompilation(KnownPlannerScope.fandc_xbasket)]
        [ScopeCompilation(KnownPlannerScope._data, 
            KnownPlannerScope._fapi, 
            KnownPlannerScope._gf, 
            KnownPlannerScope._odb)]
        [ScopeCompilation(KnownPlannerScope.gf__afml,
            KnownPlannerScope.gf_afml,
            KnownPlannerScope.gf__generic,
            KnownPlannerScope.gf_xoi,
            KnownPlannerScope.gf_oi)]
        Default,

        /// <summary>
        /// EAI lists each eai scope in its own attribute, thirteen in all, matching the first
        /// thirteen attributes of Default.
        /// </summary>
        [ScopeCompilationName("EAI")]
        [ScopeCompilation(KnownPlannerScope.eai_ebasket)]
        [ScopeCompilation(KnownPlannerScope.eai_edsr)]
        [ScopeCompilation(KnownPlannerScope.eai_eedwg)]
        [ScopeCompilation(KnownPlannerScope.eai_efapi)]
        [ScopeCompilation(KnownPlannerScope.eai_efw)]
        [ScopeCompilation(KnownPlannerScope.eai_egf)]
        [ScopeCompilation(KnownPlannerScope.eai_emd)]
        [ScopeCompilation(KnownPlannerScope.eai_emp)]
        [ScopeCompilation(KnownPlannerScope.eai_eobt)]
        [ScopeCompilation(KnownPlannerScope.eai_eproduct)]
        [ScopeCompilation(KnownPlannerScope.eai_eproject)]
        [ScopeCompilation(KnownPlannerScope.eai_etwodim)]
        [ScopeCompilation(KnownPlannerScope.eai_evci2obt)]
        EAI,

        /// <summary>
        /// FAPI passes its four scopes in a single attribute, the same grouping Default uses for
        /// them.
        /// </summary>
        [ScopeCompilationName("FAPI")]
        [ScopeCompilation(KnownPlannerScope._data,
            KnownPlannerScope._fapi,
            KnownPlannerScope._gf,
            KnownPlannerScope._odb)]
        FAPI,

        [ScopeCompilationName("GF")]
        [ScopeCompilation(KnownPlannerScope.gf__afml,
            KnownPlannerScope.gf_afml,
            KnownPlannerScope.gf__generic,
            KnownPlannerScope.gf_xoi,
            KnownPlannerScope.gf_oi)]
        GF,

        /// <summary>
        /// OBK's label does not match the prefix of its scopes: it gathers the eight fandc entries,
        /// one attribute each.
        /// </summary>
        [ScopeCompilationName("OBK")]
        [ScopeCompilation(KnownPlannerScope.fandc_basket)]
        [ScopeCompilation(KnownPlannerScope.fandc_fcp)]
        [ScopeCompilation(KnownPlannerScope.fandc_fw)]
        [ScopeCompilation(KnownPlannerScope.fandc_fwi)]
        [ScopeCompilation(KnownPlannerScope.fandc_obs)]
        [ScopeCompilation(KnownPlannerScope.fandc_obtui)]
        [ScopeCompilation(KnownPlannerScope.fandc_product)]
        [ScopeCompilation(KnownPlannerScope.fandc_xbasket)]
        OBK,

        [ScopeCompilationName("Plugins")]
        [ScopeCompilation("Plugin [*]")]
        Plugins,

        /// <summary>
        /// X3G takes the five x3g-prefixed scopes and, apart from All and Plugins, is the only
        /// compilation whose scopes are absent from Default.
        /// </summary>
        [ScopeCompilationName("X3G")]
        [ScopeCompilation(KnownPlannerScope.x3g_db)]
        [ScopeCompilation(KnownPlannerScope.x3g_io)]
        [ScopeCompilation(KnownPlannerScope.x3g_plugin)]
        [ScopeCompilation(KnownPlannerScope.x3g2xb)]
        [ScopeCompilation(KnownPlannerScope.x3gpl)]
        X3G,
    }
}
