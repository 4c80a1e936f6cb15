using BRAMETRA.Data.Ofml;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.Ofml.Packages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public abstract class OfmlElementBase : IOfmlElement
    {
        #region Fields
        
        // some attributes that will not change so there is no sense in executing the ofml statement every time.
        private string _ClassName;
        private string _LocalName;

        #endregion

        #region Properties
        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the class name of current element
        /// </summary>
        /// <value>
        /// The class name.
        /// </value>
        public virtual string ClassName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ClassName))
                {
                    _ClassName = MObjectElement.GetClassMethod.CallMethode(Name)?.Trim('"');
                }

                return _ClassName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether current object exists
        /// </summary>
        /// <value>
        ///   <c>true</c> if exists; otherwise, <c>false</c>.
        /// </value>
        public abstract bool Exists { get; }

        /// <summary>
        /// Gets the name of the local of current element.
        /// The name is the local name and does not contain any parent names.
        /// </summary>
        /// <value>
        /// The name of the local.
        /// </value>
        public virtual string LocalName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_LocalName))
                {
                    _LocalName = Name.Split('.').LastOrDefault() ?? OfmlValues.Null;
                }


                return _LocalName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is at top level
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is at top level; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsRootObject
        {
            get { return GetParent() == null; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is article.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is article; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsArticle { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is selectable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selectable; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsSelectable { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is valied.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public abstract bool IsValid { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Calls the method and returns the result.
        /// </summary>
        /// <param name="method">The ofml method to call.</param>
        /// <returns>The return value or error message.</returns>
        public OfmlResult CallMethod(string method)
        {
            return CallMethod(new OfmlExpression(method));
        }

        /// <summary>
        /// Calls the method and returns the result.
        /// the this object (<see cref="Name"/>) is added as context before executing the <paramref name="ofmlExpression"/>.
        /// </summary>
        /// <param name="ofmlExpression">The ofml expression.</param>
        /// <returns>The return value or error message.</returns>
        public virtual OfmlResult CallMethod(OfmlExpression ofmlExpression)
        {
            //add this object name as context of the ofml expression
            return new OfmlExpression($"{Name}.{ofmlExpression}").Eval();
        }

        /// <summary>
        /// Gets the children and returns null if child was not found.
        /// </summary>
        /// <param name="childName">Name of the child.</param>
        /// <param name="nameIsRelative">
        /// Indicates if name is absolute or relative.
        /// If true, the childName becomes relative and the name of currentScene is not considered, otherwise not
        /// </param>
        /// <returns></returns>
        public IOfmlElement GetChild(string childName, bool nameIsRelative = false)
        {
            TryGetChild(childName, out IOfmlElement child, nameIsRelative);

            return child;
        }

        /// <summary>
        /// Gets the child and return flase if it was not found
        /// </summary>
        /// <param name="childName">Name of the child.</param>
        /// <param name="nameIsRelative">
        /// Indicates if name is absolute or relative.
        /// If true, the childName becomes relative and the name of currentScene is not considered, otherwise not.
        /// </param>
        /// <returns></returns>
        public bool HasChild(string childName, bool nameIsRelative = false)
        {
            return TryGetChild(childName, out IOfmlElement _, nameIsRelative);
        }

        /// <summary>
        /// Gets the children of current object
        /// </summary>
        /// <param name="option">Option to select if only elements should be returned.</param>
        /// <returns></returns>
        public abstract IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option);

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <returns></returns>
        public abstract IOfmlElement GetParent();

        /// <summary>
        /// Determines whether the specified member has member.
        /// </summary>
        /// <param name="memberName">Name of the member.</param>
        /// <returns></returns>
        public abstract bool HasMember(string memberName);

        /// <summary>
        /// Determines whether the specified type has type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public abstract bool IsA(OfmlType type);

        /// <summary>
        /// Determines whether current element has specified category.
        /// It does not do a deep search. It just cheks the main cagegory (such as father)
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        public virtual bool IsCat(Symbol category)
        {
            if (!HasMember(MObjectElement.IsCatMethode.Name))
            {
                return false;
            }

            return MObjectElement.IsCatMethode.CallMethode(Name, category);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// All childrens are printed without full name.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// All childrens are printed without full name.
        /// </summary>
        /// <param name="printFullName">if set to <c>true</c> the full name is printed, otherwise only <see cref="LocalName"/>.</param>
        public string ToString(bool printFullName)
        {
            return ToString(printFullName, GetChildrenOption.All);
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <param name="printFullName">if set to <c>true</c> the full name is printed, otherwise only local name.</param>
        /// <param name="option">Option to select if only or all elements should be printed.</param>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(bool printFullName, GetChildrenOption option)
        {
            return ToString(printFullName, option, printFullName);
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <param name="printFullName">if set full name is printed, otherwise only local name</param>
        /// <param name="option">Option to select if only or all elements should be printed.</param>
        /// <param name="printFullNameOfChildren">if set to <c>true</c> the children full names are printed, otherwise only local name.</param>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public virtual string ToString(bool printFullName, GetChildrenOption option, bool printFullNameOfChildren)
        {
            string nameToPrint = printFullName ? Name : LocalName;

            return ToString(nameToPrint, option, printFullNameOfChildren);
        }

        /// <summary>
        /// Determines whether the specified child name has child.
        /// </summary>
        /// <param name="childName">Name of the child.</param>
        /// <param name="child">The child.</param>
        /// <param name="nameIsRelative">
        /// Indicates if name is absolute or relative.
        /// If true, the childName becomes relative and the name of currentScene is not considered, otherwise not. 
        /// Must be false for the first search relative name must be used.
        /// </param>
        /// <returns>
        ///   <c>true</c> if has child; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool TryGetChild(string childName, out IOfmlElement child, bool nameIsRelative = false)
        {
            //init out variable
            child = null;

            //check if the name is absolut or relative and sould be handled here
            if (!nameIsRelative)
            {
                //check if the childName is not the current element (this prevents a call of HasChild(x == this.Name)
                //in case of TryGetChild(A.B.C, true) this check is not needed
                if (childName == Name)
                {
                    return false;
                }

                //check if the childname starts with this name followed by a separator (otherwise the childname is not part of the tree)
                if (!childName.StartsWith(Name + "."))
                {
                    return false;
                }
            }

            //get relatvive childname we need for next search
            string relativeChildName = nameIsRelative ? childName : childName.Substring(Name.Length + 1, childName.Length - Name.Length - 1);

            //split rest of the childName to find all parts of the childName
            //example: if this childname is E step by step it is searched my name E, my name E.M, E.M.C, ... => so we can handle all childnames
            string[] nameParts = relativeChildName.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            //start with the top element
            IOfmlElement currentParent = this;

            //travel down the ofml tree
            for (int i = 0; i < nameParts.Length; i++)
            {
                //by definition each part of the name is here present as a childName
                child = currentParent.GetChildren(GetChildrenOption.All)?.FirstOrDefault(x => x.LocalName == nameParts[i]);

                //if the child was not found we can skip the rest of the check (as child == null the method will return false)
                if (child == null)
                {
                    return false;
                }

                //if the child is part of the search, this child willbe the parent
                currentParent = child;
            }

            //if all parts of the name where found, the last child was found and this object can be returned
            return true;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <param name="nameToPrint">Name of the object to print.</param>
        /// <param name="option">Option to select if only or all elements should be printed.</param>
        /// <param name="printFullNameOfChildren">if set to <c>true</c> the full names are printed, otherwise only local names.</param>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        protected string ToString(string nameToPrint, GetChildrenOption option, bool printFullNameOfChildren)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(nameToPrint + " [" + ClassName + "]");

            if (IsArticle)
            {
                sb.Append(" (Article)");
            }


            IEnumerable<IOfmlElement> children = GetChildren(option);

            if (children.Count() > 0)
            {
                string childrenText = string.Join(Environment.NewLine ?? "", children.Select(x => x.ToString(printFullNameOfChildren, option, printFullNameOfChildren)));
                childrenText = childrenText.Replace(Environment.NewLine, _ToStringNewLinePrefix);

                sb.Append(_ToStringNewLinePrefix + childrenText);
            }

            return sb.ToString();
        }

        #endregion
        #region Private Variables
        private static readonly string _ToStringNewLinePrefix = Environment.NewLine + "\t";
        #endregion


    }
}
