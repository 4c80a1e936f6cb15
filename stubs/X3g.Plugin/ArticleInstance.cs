// Stand-in for the CAD planning host's plug-in API (X3g.Plugin.Articles): article instances of the planning.
using System;

namespace X3g.Plugin.Articles
{
    /// <summary>An article instance; opening and closing one is announced to all listeners.</summary>
    public class ArticleInstance
    {
        /// <summary>Raised with the instance as sender.</summary>
        public static event EventHandler AnyInstanceOpened;

        /// <summary>Raised with the instance as sender.</summary>
        public static event EventHandler AnyInstanceClosing;

        public bool IsOpen { get; private set; }

        public void Open()
        {
            IsOpen = true;
            AnyInstanceOpened?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            AnyInstanceClosing?.Invoke(this, EventArgs.Empty);
            IsOpen = false;
        }
    }

    /// <summary>An OFML article: a root object of the scene (<see cref="OfmlEval.Objects"/>) and its selection.</summary>
    public class OfmlArticleInstance : ArticleInstance, IOfmlArticleInstance
    {
        public OfmlArticleInstance(OfmlObject rootObject)
        {
            RootObject = rootObject;
            SelectedObject = rootObject;
        }

        /// <summary>Valid while the root object is in the scene.</summary>
        public bool Valid => RootObject != null && RootObject.IsValid;

        public OfmlObject RootObject { get; }

        public OfmlObject SelectedObject { get; private set; }

        public DbEntity MainEntity { get; } = new DbEntity();

        public PropertyProvider Properties => MainEntity.GetPropertyProvider();

        /// <summary>Selects <paramref name="obj"/> if it is a selectable object of the article that is in the scene.</summary>
        public bool SetSelectedObject(OfmlObject obj)
        {
            if (obj == null || !obj.IsValid || !obj.IsSelectable())
                return false;
            var root = obj;
            while (root.Father != null)
                root = root.Father;
            if (root != RootObject)
                return false;
            SelectedObject = obj;
            return true;
        }

        bool IOfmlArticleInstance.IsValid => Valid;

        IOfmlObject IOfmlArticleInstance.RootObject => RootObject;

        IOfmlObject IOfmlArticleInstance.SelectedObject => SelectedObject;

        bool IOfmlArticleInstance.SetSelectedObject(IOfmlObject obj) => SetSelectedObject(obj as OfmlObject);

        PropertyProvider IOfmlArticleInstance.PropertyProvider => Properties;

        long IOfmlArticleInstance.MainEntityId => MainEntity.Id;
    }
}
