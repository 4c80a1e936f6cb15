/*
 * Tests the MVVM base classes: DelegateCommand and its typed form, property change notification,
 * and rule-based validation through a small Person view model. Person adds two rules on Name in
 * its constructor. The required-name rule makes a fresh Person invalid. The length rule builds its
 * message with a factory, so the text includes the current name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRAMETRA.Mvvm;
using Xunit;

namespace OfmlConsole.Tests
{
    public class MvvmTests
    {
        private class Person : ValidationViewModelBase
        {
            public Person()
            {
                AddValidationRule(nameof(Name), () => !string.IsNullOrEmpty(Name), "Name is required");
                // The message lambda runs when the rule fails, so it shows the failing value;
                // names of five or more characters fail this rule.
                AddValidationRule(nameof(Name), () => Name == null || Name.Length < 5, () => $"{Name} is too long");
            }

            private string _Name;
            /// <summary>
            /// SetProperty raises PropertyChanging and PropertyChanged only when the value differs,
            /// as the notification test checks.
            /// </summary>
            public string Name { get => _Name; set => SetProperty(ref _Name, value, nameof(Name)); }

            /// <summary>
            /// Calling OnPropertyChanged with no name reports a change of all properties, delivered
            /// as AllPropertiesChangedEventArgs.
            /// </summary>
            public void RaiseAll() => OnPropertyChanged();
        }

        [Fact]
        public void CommandsRunTheirActionWhenAllowed()
        {
            var runs = 0;
            var allowed = false;
            var command = new DelegateCommand(() => runs++, () => allowed);
            var changed = 0;
            command.CanExecuteChanged += (s, e) => changed++;
            Assert.False(command.CanExecute(null));
            allowed = true;
            // CanExecuteChanged fires only when raised explicitly; changing allowed alone did not
            // notify, which is why changed ends at 1.
            command.RaiseCanExecuteChanged();
            command.Execute(null);
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, runs);
            Assert.Equal(1, changed);

            string received = null;
            var typed = new DelegateCommand<string>(x => received = x, x => x != "no");
            typed.Execute("yes");
            Assert.Equal("yes", received);
            Assert.False(typed.CanExecute("no"));

            // a value-type parameter that a binding has not set yet
            var counted = new DelegateCommand<int>(x => runs = x, x => x > 0);
            // A null parameter on a value-type command is reported as not executable instead of
            // throwing, with or without a canExecute delegate.
            Assert.False(counted.CanExecute(null));
            Assert.True(counted.CanExecute(2));
            Assert.False(new DelegateCommand<int>(x => runs = x).CanExecute(null));
        }

        [Fact]
        public void PropertyChangesNotifyOnlyOnRealChangeWithErrorProperties()
        {
            var person = new Person();
            var changed = new List<string>();
            var changing = new List<string>();
            person.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            person.PropertyChanging += (s, e) => changing.Add(e.PropertyName);
            person.Name = "Ann";
            // Assigning the same value again raises nothing; the first change also reports the
            // validation properties Error, FailedRulesCount and HasErrors after Name.
            person.Name = "Ann";
            Assert.Equal(new[] { "Name" }, changing);
            Assert.Equal(new[] { "Name", "Error", "FailedRulesCount", "HasErrors" }, changed);
            PropertyChangedEventArgs all = null;
            person.PropertyChanged += (s, e) => all = e;
            person.RaiseAll();
            Assert.IsType<AllPropertiesChangedEventArgs>(all);
        }

        [Fact]
        public void ValidationReportsFailingRules()
        {
            var person = new Person();
            Assert.True(person.HasErrors);
            Assert.Equal("Name is required", person[nameof(Person.Name)]);
            // Annabel has seven characters, so only the length rule fails: FailedRulesCount is 1
            // and Error carries that rule's message.
            person.Name = "Annabel";
            Assert.Equal("Annabel is too long", person.Error);
            Assert.Equal(1u, person.FailedRulesCount);
            person.Name = "Ann";
            Assert.False(person.HasError(nameof(Person.Name)));
            // With no failing rule, Error is null rather than an empty string.
            Assert.Null(person.Error);
        }
    }
}
