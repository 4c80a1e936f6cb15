// Stand-in for the CAD planning host's plug-in API (X3g.Plugin.Articles): an object of the in-memory
// OFML scene that replaces the host's OFML runtime. The caller builds the scene; OfmlEval answers from it.
using System.Collections.Generic;
using System.Linq;

namespace X3g.Plugin.Articles
{
    public class OfmlObject : IOfmlObject
    {
        /// <summary>Creates the object and adds it to the scene (<see cref="OfmlEval.Objects"/>), as child of <paramref name="father"/>.</summary>
        public OfmlObject(string name, string ofmlClass, OfmlObject father = null, params string[] baseClasses)
        {
            Name = name;
            ClassName = ofmlClass;
            Classes = new[] { ofmlClass }.Concat(baseClasses).ToList();
            Father = father;
            father?.Children.Add(this);
            OfmlEval.Objects[name] = this;
        }

        public string Name { get; }

        /// <summary>Fully qualified OFML class, e.g. <c>::ofml::oi::OiPlElement</c>.</summary>
        public string ClassName { get; }

        /// <summary>The class and its base classes, most derived first.</summary>
        public List<string> Classes { get; }

        public OfmlObject Father { get; private set; }

        public List<OfmlObject> Children { get; } = new List<OfmlObject>();

        public bool Article { get; set; }

        public bool Element { get; set; } = true;

        public bool Selectable { get; set; } = true;

        public GeVec3f Position { get; set; }

        /// <summary>OFML properties by key, values in OFML text form.</summary>
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        /// <summary>Member variables and get/set values, in OFML text form.</summary>
        public Dictionary<string, string> Members { get; } = new Dictionary<string, string>();

        public bool IsValid => IsExisting();

        public bool IsExisting() => OfmlEval.Objects.TryGetValue(Name, out var obj) && obj == this;

        public bool IsArticle() => Article;

        public bool IsSelectable() => Selectable;

        public bool HasMember(string memberName) => OfmlEval.HasMember(this, memberName);

        public bool IsA(string type) => Classes.Contains(type);

        public OfmlObject GetParent() => Father;

        /// <summary>The children; with <paramref name="returnNames"/> true only the element children (the flag keeps the host's name).</summary>
        public IEnumerable<OfmlObject> GetChildren(bool returnNames) => Children.Where(x => !returnNames || x.Element).ToList();

        IOfmlObject IOfmlObject.GetParent() => GetParent();

        IEnumerable<IOfmlObject> IOfmlObject.GetChildren(bool returnNames) => GetChildren(returnNames);

        public bool CallMethod(string name, string args, out string result)
        {
            result = OfmlEval.Call(this, name, OfmlEval.SplitArgs(args));
            return result != OfmlEval.Null;
        }

        internal void Remove()
        {
            foreach (var child in Children.ToList())
                child.Remove();
            Father?.Children.Remove(this);
            Father = null;
            OfmlEval.Objects.Remove(Name);
        }
    }
}
