/*
 * Element addressed only by its OFML object name: each query evaluates an OFML method on that name
 * through the MObjectElement, BaseElement, ArticleElement and Primitive helpers, and nothing is
 * cached here. Children and the parent come back as fresh OfmlElement instances built from the
 * object references those calls return, so walking the tree issues new OFML calls at each step.
 */
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using BRAMETRA.Ofml.Packages.brametra.afml;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class OfmlElement : OfmlElementBase
    {
        private string _OfmlName = string.Empty;

        public OfmlElement(string ofmlName)
        {
            _OfmlName = ofmlName;
        }


        public override string Name
        {
            get { return _OfmlName; }
        }

        public override bool Exists
        {
            get 
            {
                // Existence is checked by asking the parent for a child with this full name, which
                // runs the inherited TryGetChild walk down the name path.
                IOfmlElement parent = GetParent();

                //the root element always exists!
                if (parent == null)
                {
                    return true;
                }

                //the child exists if we can find it in parent childrens.
                return parent.TryGetChild(Name, out IOfmlElement _);
            }
        }

        public override bool IsArticle
        {
            get
            {
                // The member check comes first so the article spec method is only called on
                // objects that define it.
                if (!HasMember(ArticleElement.GetArticleSpecMethod.Name))
                {
                    return false;
                }

                return ArticleElement.GetArticleSpecMethod.CallMethode(Name) != null;
            }
        }

        public override bool IsSelectable
        {
            get
            {
                if (!HasMember(BaseElement.IsSelectableMethod.Name))
                {
                    return false;
                }

                return BaseElement.IsSelectableMethod.CallMethode(Name);
            }
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option)
        {
            return (option == GetChildrenOption.OnlyElements
                    ? MObjectElement.GetElementsMethod
                    : MObjectElement.GetChildrenMethod).CallMethode(Name).Select(x => new OfmlElement(x.ObjRef)).ToList();
        }

        public override IOfmlElement GetParent()
        {
            MObject father = MObjectElement.GetFatherMethod.CallMethode(Name);

            // A father equal to default(MObject) means the OFML call found no parent, so this
            // element is treated as a root.
            if (father == default(MObject))
            {
                return null;
            }

            return new OfmlElement(father.ObjRef);
        }

        public override bool HasMember(string memberName)
        {
            return Primitive.HasMemberMethod.CallMethode(Name, new Symbol(memberName));
        }

        public override bool IsA(OfmlType type)
        {
            return MObjectElement.IsAMethod.CallMethode(Name, type);
        }
    }
}
