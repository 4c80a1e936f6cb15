using System;
using System.Collections.Generic;
using System.Linq;
using BRAMETRA.Ofml;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene.OfmlElements;

namespace BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene
{
    /// <summary>
    /// This class is a wrapper of PlannerApp of OFDA.
    /// This class provides the two selection objects of OFDA: selected object and command object.
    /// </summary>
    public class PlannerApp : OfmlElement, IOfmlItemInstance
    {
        public const string PlannerName = "Planner";
        public const string PlannerClassName = "App";

        private IOfmlElement _CommandObject = null;

        /// <summary>
        /// Constructs new OFDA-Planner object
        /// </summary>
        public PlannerApp()
            :base(PlannerName)
        {
            //default command object is the one that is selected and displayed on UI
            CommandObject = SelectedObject;

            Children = new List<IOfmlElement>
            {
                new PlannerSceneConfigurationElement(),
                new PlannerSceneEnviromentElement(),
                new PlannerSceneDimensioningElement(),
                new PlannerScenePlanningElement(),
            };
        }


        /// <summary>
        /// Event that is fired when the command object changes
        /// </summary>
        public event EventHandler<CommandObjectChangedEventArgs> CommandObjectChanged;

        /// <summary>
        /// Not raised by this class.
        /// </summary>
        public event EventHandler<X3g.Plugin.PropertiesChangedEventArgs> PropertiesChanged;


        /// <summary>
        /// Gets the class name of current planner
        /// </summary>
        /// <value>
        /// The class name. Here <see cref="PlannerClassName"/> is returned
        /// </value>
        public override string ClassName
        {
            get { return PlannerClassName; }
        }

        /// <summary>
        /// Returns true because PlannerApp is considered as the root element
        /// </summary>
        public override bool IsRootObject
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the planner itself is selectable on the screen.
        /// </summary>
        /// <value>
        ///   Always <c>true</c>.
        /// </value>
        public override bool IsSelectable
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the command object (aka the OFDA command object).
        /// Use <see cref="SetCommandObject" /> to change the command object.
        /// </summary>
        /// <value>
        /// The command object.
        /// </value>
        public IOfmlElement CommandObject
        {
            get { return _CommandObject; }
            private set 
            {
                if (_CommandObject == value)
                {
                    return;
                }

                _CommandObject = value;
                OnCommandObjectChanged(value);
            }
        }

        /// <summary>
        /// Gets the selected object (aka the OFDA selected object).
        /// The planner itself is always the selected element
        /// </summary>
        /// <value>
        /// The selected object.
        /// </value>
        public IOfmlElement SelectedObject
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the name of the local name
        /// </summary>
        /// <value>
        /// The local name.
        /// </value>
        public override string LocalName
        {
            get { return Name; }
        }

        private List<IOfmlElement> Children
        {
            get;
        }


        /// <summary>
        /// Calls the method
        ///  Here the method of planner are called.
        /// </summary>
        /// <param name="ofmlExpression">The ofml expression.</param>
        /// <returns></returns>
        public override OfmlResult CallMethod(OfmlExpression ofmlExpression)
        {
            return ofmlExpression.Eval();
        }

        /// <summary>
        /// This method returns an empty list if the option is <see cref="GetChildrenOption.OnlyElements"/> since PlannerApp class is not an
        /// element in sense of OFDA (an OFDA element is a can have different properties set such as text or color).
        /// </summary>
        /// <param name="option">Option to select if only elements should be returned.</param>
        /// <returns></returns>
        public override IEnumerable<IOfmlElement> GetChildren(GetChildrenOption option)
        {
            if (option == GetChildrenOption.OnlyElements)
            {
                return new List<IOfmlElement>();
            }
            else
            {
                return Children;
            }
        }

        /// <summary>
        /// Gets the parent.
        /// As PlannerApp class is the top root object NULL is returned.
        /// </summary>
        /// <returns></returns>
        public override IOfmlElement GetParent()
        {
            return null;
        }

        /// <summary>
        /// Determines whether the specified member name has member.
        /// As of now the planner itself has no property at all.
        /// </summary>
        /// <param name="memberName">Name of the member.</param>
        /// <returns>
        ///   <c>false</c> always. PlannerApp has no other members in sense of the OFDA object model.
        /// </returns>
        public override bool HasMember(string memberName)
        {
            return false;
        }

        /// <summary>
        /// Determines whether the specified type is a.
        /// As of now the planner itself has no type at all.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   <c>false</c> always. PlannerApp has no type in sense of the OFDA object model.
        /// </returns>
        public override bool IsA(BRAMETRA.Ofml.DataTypes.OfmlType type)
        {
            return false;
        }

        /// <summary>
        /// Determines whether the current scene has specified child.
        /// This method can be also used determine if scene itself exists.
        /// </summary>
        /// <param name="childName">Name of the child.</param>
        /// <param name="child">The child.</param>
        /// <param name="nameIsRelative">If true, the child name is relative and the scene name must not be a part of the name. 
        /// If false (standard case) childName must contain the scene name and this method will return false if it dont.
        /// This method ignores if the childName is equal to the scene name.
        /// </param>
        /// <returns>
        ///   <c>true</c> if has specified child; otherwise, <c>false</c>.
        /// </returns>
        public override bool TryGetChild(string childName, out IOfmlElement child, bool nameIsRelative = false)
        {
            child = null;

            if (!nameIsRelative)
            {
                // if childName == Name the scene itself exists and the logic to determine the children does not apply
                if (childName == Name)
                {
                    return false;
                }

                // check if the first part of the name is the scene itself absolute childName
                if (childName.StartsWith(Name))
                {
                    // remove the scene name part of childName
                    childName = childName.Substring(Name.Length);
                }
            }

            // split rest of the childName to get all name parts
            string[] nameParts = childName.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            //start with the top element
            IOfmlElement currentParent = this;

            //travel down the ofml tree
            for (int i = 0; i < nameParts.Length; i++)
            {
                // by definition each part of the name is here present as a local name of a child
                // so just one single child can match with the part of current search
                child = currentParent.GetChildren(GetChildrenOption.All)?.FirstOrDefault(x => x.LocalName == nameParts[i]);

                // if the child was not found we can skip the rest of the check (as child == null the method will return false).
                if (child == null)
                {
                    return false;
                }

                // if the child is part of the search, the child becomes the new parent
                currentParent = child;
            }

            // if all parts of the name where found, the last child was found and this object can be returned
            return true;
        }

        /// <summary>
        /// Sets the command object
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <returns></returns>
        public bool SetCommandObject(string elementName)
        {
            //check if the new command object is the planner itself
            if (elementName == Name)
            {
                CommandObject = this;
                return true;
            }

            //find all children and try to find the new comand object
            if (!TryGetChild(elementName, out IOfmlElement child))
            {
                return false;
            }

            CommandObject = child;
            return true;
        }

        /// <summary>
        /// This method always returns false. As of now changing the selected object is not possible
        /// and makes no sense since the planner itself is permanent the selcectd object
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <returns>
        ///   <c>false</c> always.
        /// </returns>
        public bool SetSelectedObject(string elementName)
        {
            return false;
        }

        private void OnCommandObjectChanged(IOfmlElement commandObject)
        {
            CommandObjectChanged?.Invoke(this, new CommandObjectChangedEventArgs(commandObject));
        }

    }
}
