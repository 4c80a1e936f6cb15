/*
 * Top-level planner scene element bound to the OFML object named "c".
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class PlannerSceneConfigurationElement : PlannerTopSceneElement
    {
        public PlannerSceneConfigurationElement()
            : base("c")
        {

        }
    }
}
