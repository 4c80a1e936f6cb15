/*
 * Null-object element that answers every query with false, an empty list or null, so callers can
 * hold an IOfmlElement without null checks; its only non-trivial reply is the fixed error result
 * that every CallMethod returns.
 */
using BRAMETRA.Data.Ofml;
using BRAMETRA.Ofml;
using BRAMETRA.Ofml.DataTypes;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using System.Collections.Generic;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements
{
    public class NullOfmlElement : OfmlElementBase
    {
        /// <summary>
        /// One shared empty list is handed to every caller of GetChildren.
        /// </summary>
        private static readonly IEnumerable<IOfmlElement> _NullChildren = new List<IOfmlElement>();
        /// <summary>
        /// Static and reassigned by each constructor call, so all instances share the result built
        /// by the latest one; its message embeds Name, which is the OFML null value.
        /// </summary>
        private static OfmlResult _NullOfmlResult;

        public NullOfmlElement()
        {
            _NullOfmlResult = new OfmlResult(string.Format(Messages.CannotExecuteCommandOnNullObject, Name));
        }

        public override string ClassName
        {
            get { return string.Empty; }
        }

        public override string Name
        {
            get { return OfmlValues.Null; }
        }

        public override bool Exists
        {
            get { return false; }
        }

        public override bool IsArticle
        {
            get { return false; }
        }

        public override bool IsSelectable
        {
            get { return false; }
        }

        public override bool IsValid
        {
            get { return false; }
        }

        /// <summary>
        /// The expression is never evaluated; the shared error result is returned unchanged.
        /// </summary>
        public override OfmlResult CallMethod(OfmlExpression ofmlExpression)
        {
            return _NullOfmlResult;
        }

        public override IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option)
        {
            return _NullChildren;
        }

        public override IOfmlElement GetParent()
        {
            return null;
        }

        public override bool HasMember(string memberName)
        {
            return false;
        }

        public override bool IsA(OfmlType type)
        {
            return false;
        }

        public override bool IsCat(Symbol category)
        {
            return false;
        }
    }
}
