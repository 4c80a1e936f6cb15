/*
 * Entry in a scope compilation filter list. Each new entry gets a fresh random Guid, while the
 * shared deactivate entry uses Guid.Empty with a compilation named by General.Deactivated.
 * IsDeactivateOption identifies that entry by id, not by name.
 */
using System;

using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scopes;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels.DataViewModels
{
    public class ScopeCompilationFilterViewModel
    {
        internal ScopeCompilationFilterViewModel(ScopeCompilation compilation) :
            this(Guid.NewGuid(), compilation)
        {
        }

        private ScopeCompilationFilterViewModel(Guid id, ScopeCompilation compilation)
        {
            Id = id;
            Compilation = compilation;
        }

        /// <summary>
        /// Static, so every list shares this single instance.
        /// </summary>
        public static ScopeCompilationFilterViewModel DeactivatedItem { get; } =
            new ScopeCompilationFilterViewModel(Guid.Empty, new ScopeCompilation(General.Deactivated));

        public ScopeCompilation Compilation { get; }
        public Guid Id { get; }
        public bool IsDeactivateOption => Id == Guid.Empty;
    }
}
