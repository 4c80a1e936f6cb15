using BRAMETRA.Ofml.DataTypes;

namespace BRAMETRA.Ofml.Packages
{
    public interface IF_MObject : IOfmlInterface
    {
        MObject[] GetChildren();

        string GetClass();

        MObject[] GetElements();

        MObject GetFather();

        string GetName();

        OfmlType GetOfmlType();

        MObject GetRoot();

        bool IsA(OfmlType type);

        /// <summary>
        /// Determines whether the instance does belong to the given category
        /// </summary>
        /// <param name="category">Category to check</param>
        /// <returns>True if instance belongs to the given category</returns>
        bool IsCat(Symbol category);

        void Remove(MObject child);
    }
}
