/*
 * Controls a planner widget that is looked up by a fixed name through the WindowManager on every
 * access, with no caching. The checked state is stored as the widget's Value "1" or "0". Setting
 * IsChecked also swaps the caption and hint between the start and stop texts. If the widget is
 * missing, getters return null or false and setters do nothing.
 */
using X3g.Plugin;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Widgets
{
    public class QuickDebugSessionWidget
    {
        #region Declarations...                                                                                       
        #region ...private                                                                                            
        #region ...constants                                                                                            
        /// <summary>
        /// Name used for every widget lookup.
        /// </summary>
        private const string _QuickDebugSessionWidgetName = "itemStartQuickDebugSession";
        #endregion
        #endregion
        #endregion


        #region Constructors                                                                                          
        public QuickDebugSessionWidget (WindowManager windowManager) => WindowManager = windowManager;
        #endregion


        #region Properties...                                                                                         
        #region ...public                                                                                             
        public string Caption
        {
            get => GetWidget()?.Caption;
            set
            {
                var widget = GetWidget();
                if (widget != null) widget.Caption = value;
            }
        }


        public string Hint
        {
            get => GetWidget()?.Hint;
            set
            {
                var widget = GetWidget();
                if (widget != null) widget.Hint = value;
            }
        }


        public bool IsChecked
        {
            // Reads the widget's current Value, so changes made elsewhere to the widget are seen.
            get => GetState();
            set
            {
                // Order: the state first, then caption and hint. Each step performs its own lookup
                // and skips silently if the widget is missing.
                SetState(value);
                UpdateCaption(value);
                UpdateHint(value);
            }
        }
        #endregion


        #region ...private                                                                                            
        private WindowManager WindowManager { get; }   
        #endregion
        #endregion


        #region Methods...                                                                                            
        #region ...private                                                                                            
        private Widget GetWidget() => WindowManager.GetWidget(_QuickDebugSessionWidgetName);


        private bool GetState()
        {
            var widget = GetWidget();
            if (widget == null) return false;

            // Only exactly "1" counts as checked; any other value, including null, reads as false.
            return widget.Value == "1";
        }


        private void SetState(bool isChecked)
        {
            var widget = GetWidget();
            if (widget != null) widget.Value = isChecked ? "1" : "0";
        }


        private void UpdateCaption(bool isChecked)
        {
            // Assigns through the Caption setter, so a missing widget is ignored.
            Caption = isChecked
                      ? PlannerUI.StopDebugSession
                      : PlannerUI.StartDebugSession;
        }


        private void UpdateHint(bool isChecked)
        {
            // Checked shows the stop hint; unchecked shows the hint for starting with quick
            // settings.
            Hint = isChecked
                   ? PlannerUI.StopRunningDebugSession
                   : PlannerUI.StartDebugSessionUsingQuickSettings;
        }
        #endregion
        #endregion
    }
}
