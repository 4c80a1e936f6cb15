using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using System.Collections.Generic;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements {

    public interface IOfmlElement {

        /// <summary>
        /// The ClassName of the OfmlElement.
        /// </summary>
        string ClassName { get; }

        /// <summary>
        /// The symbol of the object as it is instantiated in the OfmlElementFactory/SymbolsManager.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The local name of this object which is the last part of its name including dots.
        /// </summary>
        string LocalName { get; }

        /// <summary>
        /// Indicate wether the referenced element exists.
        /// </summary>
        bool Exists { get; }

        /// <summary>
        /// Indicate wether the referenced object is an article.
        /// </summary>
        bool IsArticle { get; }

        /// <summary>
        /// Indicated wehther the referenced object is considered a rootobject.
        /// </summary>
        bool IsRootObject { get; }

        /// <summary>
        /// Indicated wether this OfmlElement is considered a selectable robject
        /// </summary>
        bool IsSelectable { get; }

        /// <summary>
        /// Indicate wether the referenced object is valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Calls a method of this object.
        /// </summary>
        /// <param name="method">The method to be called.</param>
        /// <returns>The result of the method call.</returns>
        OfmlResult CallMethod(string method);

        /// <summary>
        /// Calls a method of this object.
        /// </summary>
        /// <param name="ofmlExpression">An expression.</param>
        /// <returns>The result of the expression.</returns>
        OfmlResult CallMethod(OfmlExpression ofmlExpression);

        /// <summary>
        /// Returns a registered child of this OfmlClass instance or an invalid instance if the element could not be found. In fact there's no
        /// Exists-information available.
        /// </summary>
        /// <param name="childName">The name of the child element to retrieve.</param>
        /// <param name="nameIsRelative">If true then the given childName will be appened to this OfmlElements Name to build up the absolute name.</param>
        /// <returns>A handle for the requested OfmlElement.</returns>
        IOfmlElement GetChild(string childName, bool nameIsRelative = false);

        /// <summary>
        /// Returns all (registered) child elements of this OfmlElement.
        /// </summary>
        /// <returns>An enumeration of known child objects.</returns>
        IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option);

        /// <summary>
        /// Returns the parent of the current object.
        /// </summary>
        IOfmlElement GetParent();

        /// <summary>
        /// Indicate whether the Name of this OfmlElement contains a child with the specified name.
        /// </summary>
        /// <param name="childName">The name of the child element to retrieve.</param>
        /// <param name="nameIsRelative">If true then the given childName will be appened to this OfmlElements Name to build up the absolute name.</param>
        bool HasChild(string childName, bool nameIsRelative = false);

        /// <summary>
        /// Returns whether an object has a member with the given name.
        /// </summary>
        /// <param name="memberName">The name of the member variable.</param>
        /// <returns>The result.</returns>
        bool HasMember(string memberName);

        /// <summary>
        /// Returns whether this object is an instance of the same or a derived class of the given symbol name.
        /// </summary>
        bool IsA(OfmlType type);

        /// <summary>
        /// Returns whether this object is a member of the given cat.
        /// </summary>
        /// <param name="category">The cat symbol name.</param>
        /// <returns>The result.</returns>
        bool IsCat(Symbol category);

        /// <summary>
        /// Returns all child elements as a string.
        /// </summary>
        string ToString(bool printFullName);

        /// <summary>
        /// Returns all child elements as a string.
        /// </summary>
        string ToString(bool printFullName, GetChildrenOption option);

        /// <summary>
        /// Returns all child elements as a string.
        /// </summary>
        string ToString(bool printFullName, GetChildrenOption option, bool printFullNameOfChildren);

        /// <summary>
        /// Tries to load a sub element. If that does not work then the HasChild() method will try to check whether this element may provide such a child.
        /// </summary>
        /// <param name="childName">The name of the element to get.</param>
        /// <returns>True if the element has been fetched. False otherwise.</returns>
        /// <param name="nameIsRelative">If true then the given childName will be appened to this OfmlElements Name to build up the absolute name.</param>
        /// <param name="child">The child element.</param>
        bool TryGetChild(string childName, out IOfmlElement child, bool nameIsRelative = false);
    }
}
