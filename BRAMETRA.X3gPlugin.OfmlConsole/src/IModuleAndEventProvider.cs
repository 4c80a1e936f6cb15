/*
 * Extends the X3g module provider with application-ready and article selection events. It also
 * gives access to the host's action, app, article, undo and utility managers.
 */
using System;
using X3g.Plugin;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public interface IModuleAndEventProvider : IModuleProvider
    {
        #region Events

        event EventHandler ApplicationReady;

        event EventHandler<ArticleInstanceSelectionChangedEventArgs> ArticleInstanceSelectionChanged;

        #endregion Events

        #region Properties

        IActionManager X3gActionsPublisher { get; }
        IAppManager X3gAppPublisher { get; }
        IArticleManager X3gArticlesPublisher { get; }
        IUndoManager X3gUndoPublisher { get; }
        IUtilities X3gUtilsPublisher { get; }

        #endregion Properties
    }
}
