/*
 * Top-level planner scene element bound to the OFML object named "t".
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class PlannerScenePlanningElement : PlannerTopSceneElement
    {
        public PlannerScenePlanningElement()
            : base("t")
        {

        }
    }
}
