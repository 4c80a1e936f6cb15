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

        IEnumerable<IOfmlObject> GetChildren(bool onlyElements);

        bool CallMethod(string name, string args, out string result);
    }
}
