/*
 * Adapter that presents an X3G plugin IOfmlObject as an IOfmlElement by forwarding each query to
 * the wrapped object. Children and the parent are wrapped in new adapters on each call, so the
 * element tree is rebuilt on demand rather than held. Existence and parent lookups catch any
 * exception from the wrapped object and report it as not existing or as having no parent.
 */
using BRAMETRA.Data.Extensions;
using BRAMETRA.Ofml.DataTypes;
using System.Collections.Generic;
using System.Linq;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    /// <summary>
    /// This class wraps an <see cref="X3g.Plugin.IOfmlObject"/> as ofml element.
    /// </summary>
    public class OfmlElementForIOfmlObject : OfmlElementBase
    {
        /// <summary>
        /// Must not be null, since every member dereferences it.
        /// </summary>
        private readonly X3g.Plugin.IOfmlObject _OfmlObject;

        public OfmlElementForIOfmlObject(X3g.Plugin.IOfmlObject ofmlObject)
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
            get
            {
                return _OfmlObject.IsValid;
            }
        }


        public override IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option)
        {
            // The option becomes a flag: true asks the wrapped object for elements only, false for
            // all children.
            var children = _OfmlObject.GetChildren(option == GetChildrenOption.OnlyElements);

            // A null or empty result becomes a new empty list, so callers can enumerate the return
            // value without a null check.
            if (children.IsNullOrEmpty())
            {
                return new List<IOfmlElement>();
            }

            return children.Select(x => new OfmlElementForIOfmlObject(x)).ToList();
        }

        public override IOfmlElement GetParent()
        {
            X3g.Plugin.IOfmlObject ofmlObject = _OfmlObject.GetParent();
            //accessing the name of an invalid parent throws a validation exception,
            //in this case no parent is returned

            try
            {
                // Reading Name is only a probe; its value is discarded, and any exception ends the
                // lookup with no parent.
                var name = ofmlObject.Name;
            }
            catch (System.Exception)
            {
                return null;
            }

            if (ofmlObject != null)
            {
                return new OfmlElementForIOfmlObject(ofmlObject);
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
