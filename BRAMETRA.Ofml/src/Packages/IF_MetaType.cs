/*
 * Adds meta-type queries to a composite article: state codes, main child, order group labels, and
 * order or sub-position checks.
 */
using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public interface IF_MetaType : IF_CompositeArticle
    {
        string GetAddStateCode(Symbol domain);

        MObject GetMainChild();

        string GetOrderGroupLabel();

        string GetOrderGroupLabel2(string language);
        
        bool IsOrderPos();
        
        bool IsMetaSubPos(MObject childObject);
    }
}
