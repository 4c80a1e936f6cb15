/*
 * Base for fixed top-level scene elements whose full OFML name also serves as LocalName.
 */
namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public abstract class PlannerTopSceneElement : OfmlElement
    {
        public PlannerTopSceneElement(string topSceneName) : base(topSceneName)
        {

        }

        public override string LocalName { get => Name;  }
    }
}
