/*
 * Event data carrying the OFML article instance whose selection changed; OfmlConsole raises it
 * from X3gEvent on ArticleSelected.
 */
using System;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class ArticleInstanceSelectionChangedEventArgs : EventArgs
    {
        public ArticleInstanceSelectionChangedEventArgs(IOfmlArticleInstance ofmlArticleInstance)
        {
            OfmlArticleInstance = ofmlArticleInstance;
        }

        public IOfmlArticleInstance OfmlArticleInstance { get; }
    }
}
