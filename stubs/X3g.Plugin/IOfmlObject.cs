// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): an object of the host's OFML runtime.
using System.Collections.Generic;

namespace X3g.Plugin
{
    public interface IOfmlObject
    {
        string Name { get; }

        bool IsValid { get; }

        bool IsExisting();

        bool IsArticle();

        bool IsSelectable();

        bool HasMember(string memberName);

        bool IsA(string type);

        IOfmlObject GetParent();

        /// <summary>The children; with <paramref name="returnNames"/> true only the element children (the flag keeps the host's name).</summary>
        IEnumerable<IOfmlObject> GetChildren(bool returnNames);

        bool CallMethod(string name, string args, out string result);
    }
}
