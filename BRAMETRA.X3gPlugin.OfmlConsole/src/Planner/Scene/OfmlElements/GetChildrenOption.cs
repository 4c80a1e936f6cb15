namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements {
    public enum GetChildrenOption {

        /// <summary>
        /// Returns all child objects including those provided by the property mechanism of OfmlClass objects.
        /// </summary>
        All,

        /// <summary>
        /// Returns only objects that are able to be selected, e.g. not helper objects etc.
        /// </summary>
        OnlyElements,

    }
}
