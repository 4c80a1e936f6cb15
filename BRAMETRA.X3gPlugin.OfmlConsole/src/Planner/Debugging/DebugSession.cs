using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.ofml.xoi;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using PlannerConfiguration = BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements.PlannerSceneConfigurationElement;
using PlannerPlanning = BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements.PlannerScenePlanningElement;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Debugging
{
    /// <summary>
    /// This class handles the start (<see cref="StartDebugSession(DebugSetting, PluginLog)"/>) and stop (<see cref="StopDebugSession(PluginLog)"/>) of the direct
    /// OFDA debug session. It is not meant a tool to record events in X3G.
    /// Additionally it enables to check if the debug session is running (<see cref="IsDebugSessionRunning"/>).
    /// In common the debug session is started by OFDA when OFDA-Assist opens a OFD file. But here the session is started in order to start with empty log as well as
    /// to be able to select start settings such as debug context.
    /// </summary>
    public static class DebugSession
    {
        /// <summary>
        /// Determines whether the debug session is running.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the debug session is running; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDebugSessionRunning()
        {
            PlannerPlanning planning = new PlannerPlanning();
            var result = planning.CallMethod(xOiBasePlanning.GetDebugInfoMethod.ToString());

            //if there is a debug info the debug session is running
            return !result.IsVoid;
        }

        /// <summary>
        /// Starts the debug session.
        /// </summary>
        /// <param name="debugSetting">The debug setting.</param>
        /// <param name="log">The log.</param>
        public static void StartDebugSession(DebugSetting debugSetting, PluginLog log = null)
        {
            if (Properties.UserSettings.Default.DebugSessionManager_StartNewLogFile)
            {
                if (!DebugSettingsManager.DeleteDebugSessionLogFile(log))
                {
                   log?.WriteMessage(Messages.CouldNotDeleteExistingLogFileNewDataIsAppended, LogLevel.Error | LogLevel.Growl);
                }
            }

            //create the debug info object which configures the debug mode of OFDA itself
            DebugInfo debugInfo = new DebugInfo()
            {
                DetailLevel = (uint)debugSetting.DetailLevel,
                TraceLevel = (uint)debugSetting.TraceLevel,
                Modes = debugSetting.Modes,
                Output = DebugOutput.stderr,
                EnableDebugInfo = true
            };

            //create the debug classes object which configures the debuging for an ofml context
            DebugClasses debugClasses = new DebugClasses()
            {
                Classes = debugSetting.Classes,
                ClassMode = debugSetting.ClassMode
            };


            //get ofml call to set the debug info in OFDA
            string debugInfoOfmlCall = xOiBasePlanning.SetDebugInfoMethod.ToString(debugInfo);
            string debugClassesOfmlCall = xOiBasePlanning.SetDebugClassesMethod.ToString(debugClasses);


            //send the debug settings to both elements since there may be a difference depndendign on the command obeject!
            PlannerConfiguration plannerConfiguration = new PlannerConfiguration();
            plannerConfiguration.CallMethod(debugInfoOfmlCall);
            plannerConfiguration.CallMethod(debugClassesOfmlCall);

            PlannerPlanning plannerPlanning = new PlannerPlanning();
            plannerPlanning.CallMethod(debugInfoOfmlCall);
            plannerPlanning.CallMethod(debugClassesOfmlCall);

            //if all was ok inform the user, otherwise show the OFDA result messages in log file
            if (IsDebugSessionRunning())
            {
                log?.WriteMessage(string.Format(Messages.DebugSessionStartedSuccessfully, debugSetting.Name), LogLevel.Info | LogLevel.Growl);
            }
            else
            {
                log?.WriteMessage(Messages.FailedToStartTheDebugSession, LogLevel.Error | LogLevel.Growl);
                log?.WriteMessage($"setDebugInfo: {debugInfoOfmlCall}", LogLevel.Error);
                log?.WriteMessage($"setDebugClasses: {debugClassesOfmlCall}", LogLevel.Error);
            }
        }


        /// <summary>
        /// Stops the debug session.
        /// </summary>
        /// <param name="log">The log.</param>
        public static void StopDebugSession(PluginLog log = null)
        {
            //create the debug info object which stops the debugging
            DebugInfo debugInfo = new DebugInfo()
            {
                EnableDebugInfo = false
            };

            //get ofml call to stop the debug info in OFDA
            string debugInfoOfmlCall = xOiBasePlanning.SetDebugInfoMethod.ToString(debugInfo);

            //send the debug settings to both elements since there may be a difference depndendign on the command obeject!
            PlannerConfiguration plannerConfiguration = new PlannerConfiguration();
            plannerConfiguration.CallMethod(debugInfoOfmlCall);

            PlannerPlanning plannerPlanning = new PlannerPlanning();
            plannerPlanning.CallMethod(debugInfoOfmlCall);


            //if the debug info call failed the debug session still existst so inform the user
            if (IsDebugSessionRunning())
            {
                log?.WriteMessage(Messages.FailedToStopTheDebugSession, LogLevel.Error | LogLevel.Growl);
            }
            else
            {
                log?.WriteMessage(Messages.DebugSessionStopped, LogLevel.Info | LogLevel.Growl);
            }
        }
    }
}
