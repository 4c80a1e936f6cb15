/*
 * Top-level planner scene element bound to the OFML object named "e".
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class PlannerSceneEnviromentElement : PlannerTopSceneElement
    {
        public PlannerSceneEnviromentElement()
            : base("e")
        {

        }
    }
}
