/*
 * Edits a method signature through property-grid-style metadata: Display attributes give each
 * editable property a localized name, description and the Method group, and Browsable(false) hides
 * the rest. The view model works on the DeepCopy() of the given signature, or on a new one named
 * "NewMethod". Property setters write straight into that signature, while Parameters is an
 * observable list whose every change rebuilds the signature's parameter map.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BRAMETRA.Mvvm;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization.Views;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using DataType = BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods.DataType;

namespace BRAMETRA.X3gPlugin.OfmlConsole.ViewModels
{
    public class OfmlConsoleEditMethodWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// The parameterless form starts a new signature named "NewMethod".
        /// </summary>
        public OfmlConsoleEditMethodWindowViewModel() : this(null) { }

        public OfmlConsoleEditMethodWindowViewModel(MethodSignature? methodSignature)
        {
            Method = methodSignature?.DeepCopy() ?? new MethodSignature("NewMethod");
            // Seeded in the enumeration order of Method.Parameters.Values.
            Parameters = new ObservableCollection<MethodParameter>(Method.Parameters.Values);
            Parameters.CollectionChanged += (sender, e) =>
            {
                // Any add, remove or move clears the map and stores each parameter under its list
                // index, so the map follows the list order; removing the first of three leaves the
                // former second and third at 0 and 1.
                Method.Parameters.Clear();
                for (int i = 0; i < Parameters.Count; i++) Method.Parameters[i] = Parameters[i];
            };
        }

        [Browsable(false)]
        public MethodSignature Method { get; }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.Name_Name), Description = nameof(OfmlConsoleEditMethodWindow.Name_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public string Name
        {
            get => Method.Name;
            // The lambda passed to SetProperty writes the new value into Method.
            set => SetProperty(Method.Name, value, () => Method.Name = value);
        }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.ReturnType_Name), Description = nameof(OfmlConsoleEditMethodWindow.ReturnType_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public DataType? ReturnType
        {
            get => Method.ReturnType;
            set => SetProperty(Method.ReturnType, value, () => Method.ReturnType = value);
        }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.Parameters_Name), Description = nameof(OfmlConsoleEditMethodWindow.Parameters_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public ObservableCollection<MethodParameter> Parameters { get; }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.Description_Name), Description = nameof(OfmlConsoleEditMethodWindow.Description_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public string Description
        {
            get => Method.Description;
            set => SetProperty(Method.Description, value, () => Method.Description = value);
        }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.Group_Name), Description = nameof(OfmlConsoleEditMethodWindow.Group_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public string Group
        {
            get => Method.Group;
            set => SetProperty(Method.Group, value, () => Method.Group = value);
        }

        [Display(ResourceType = typeof(OfmlConsoleEditMethodWindow), Name = nameof(OfmlConsoleEditMethodWindow.Keywords_Name), Description = nameof(OfmlConsoleEditMethodWindow.Keywords_Description), GroupName = nameof(OfmlConsoleEditMethodWindow.Group_Method))]
        public string Keywords
        {
            // Keywords are shown one per line.
            get => string.Join(Environment.NewLine, Method.Keywords);
            set
            {
                // Example: "a b" + NewLine + "a" splits on spaces and line breaks into a, b, a;
                // empty entries are dropped and Distinct removes the repeat, leaving a and b; null
                // gives an empty list.
                string[] stringSeparator = { " ", Environment.NewLine };
                List<string> keywords;
                if (value != null)
                {
                    keywords = value.Split(stringSeparator, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
                }
                else
                {
                    keywords = new List<string>();
                }
                Method.Keywords = keywords;
                // Raised on every assignment, even when the keyword list is unchanged.
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        public ObservableCollection<string> KnownGroups { get; } = new();
    }
}
