/*
 * Top-level planner scene element bound to the OFML object named "m".
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class PlannerSceneDimensioningElement : PlannerTopSceneElement
    {
        public PlannerSceneDimensioningElement()
            : base("m")
        {

        }
    }
}
