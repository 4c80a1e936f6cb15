using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.DataTypes;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    /// <summary>
    /// This class wraps an <see cref="X3g.Plugin.Articles.OfmlObject"/> as ofml element.
    /// The call is not delegated to <see cref="X3g.Plugin.Articles.OfmlObject.CallMethod(OfmlExpression)"/> because this method of OfmlObject does not check the OfmlExpression
    /// and in some cases there is an additional this. at the start of the expression that cannot be executed.
    /// </summary>
    public class OfmlElementForOfmlObject : OfmlElementBase
    {
        private readonly X3g.Plugin.Articles.OfmlObject _OfmlObject;

        public OfmlElementForOfmlObject(X3g.Plugin.Articles.OfmlObject ofmlObject)
        {
            _OfmlObject = ofmlObject;
        }

        public override string Name
        {
            get { return _OfmlObject.Name; }
        }

        /// <summary>
        /// Gets a value indicating whether current object exists
        /// </summary>
        /// <value>
        ///   <c>true</c> if exists; otherwise, <c>false</c>.
        /// </value>
        public override bool Exists
        {
            get
            {
                try
                {
                    return _OfmlObject.IsExisting();
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }

        public override bool IsArticle
        {
            get { return _OfmlObject.IsArticle(); }
        }

        public override bool IsSelectable
        {
            get { return _OfmlObject.IsSelectable(); }
        }

        public override bool IsValid
        {
            get { return _OfmlObject.IsValid; }
        }


        public override System.Collections.Generic.IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option)
        {
            var children = _OfmlObject.GetChildren(option == GetChildrenOption.OnlyElements);

            if (children.IsNullOrEmpty())
            {
                return new System.Collections.Generic.List<IOfmlElement>();
            }


            return children.Select(x => new OfmlElementForOfmlObject(x)).ToList();
        }

        public override IOfmlElement GetParent()
        {
            X3g.Plugin.Articles.OfmlObject ofmlObject = _OfmlObject.GetParent();

            if (ofmlObject != null)
            {
                return new OfmlElementForOfmlObject(ofmlObject);
            }

            return null;
        }

        public override bool HasMember(string memberName)
        {
            return _OfmlObject.HasMember(memberName);
        }

        public override bool IsA(OfmlType type)
        {
            return _OfmlObject.IsA(type.ToString());
        }
    }
}
