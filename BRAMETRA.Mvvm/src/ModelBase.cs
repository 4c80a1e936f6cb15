/*
 * Base for observable models whose property setters go through SetProperty, which compares old and
 * new values with the default equality comparer. Only on a real change does it raise
 * PropertyChanging, store the value, raise PropertyChanged and then run an optional callback.
 * There are two ways in: a ref to a backing field that is assigned directly, or an old/new value
 * pair plus an action that does the store itself, for values kept elsewhere. Property names decide
 * which events fire: a list of real names yields one event per name, while no names or a blank
 * name yields a single all-properties event.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BRAMETRA.Mvvm
{
    /// <summary>Provides a base class for the Model in the MVVM architectural pattern.</summary>
    public abstract class ModelBase : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>Sets the field value specified by <paramref name="propertyBackingField"/> to the given <paramref name="value"/> and notifies users that the property has changed.</summary>
        /// <typeparam name="T">The type of the property or field being set.</typeparam>
        /// <param name="propertyBackingField">A backing field used by the property to store its value and notify subscribers of a changed property.</param>
        /// <param name="value">The value to assign to the property.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        /// <returns>
        /// <c>true</c> if the value is assigned and both events are raised; <c>false</c> if the existing value is no different or not assigned because cancelled.
        /// </returns>
        protected bool SetProperty<T>(ref T propertyBackingField, T value, params string[] propertyNames)
        {
            // Passes a null callback and hands the names array on unchanged, so calling with no
            // names notifies for all properties.
            return SetProperty(ref propertyBackingField, value, null, propertyNames);
        }

        /// <summary>Sets the field value specified by <paramref name="propertyBackingField"/> to the given <paramref name="value"/> and notifies users that the property has changed.</summary>
        /// <typeparam name="T">The type of the property or field being set.</typeparam>
        /// <param name="propertyBackingField">A backing field used by the property to store its value and notify subscribers of a changed property.</param>
        /// <param name="value">The value to assign to the property.</param>
        /// <param name="changedCallback">A callback to invoke when the property value is being changed.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        /// <returns>
        /// <c>true</c> if the value is assigned and both events are raised; <c>false</c> if the existing value is no different or not assigned because cancelled.
        /// </returns>
        protected bool SetProperty<T>(ref T propertyBackingField, T value, System.Action changedCallback, params string[] propertyNames)
        {
            // Raises PropertyChanging and assigns the field only when the value differs; for
            // example, setting 5 over 5 returns false and raises no events at all.
            var result = SetPropertyValue(ref propertyBackingField, value, propertyNames);

            if (result)
            {
                // PropertyChanged is raised after the assignment, so handlers that read the
                // property see the new value; the callback runs last, after all subscribers.
                OnPropertyChanged(propertyNames);

                if (changedCallback != null)
                    changedCallback();
            }

            return result;
        }

        /// <summary>Sets the field value specified by <paramref name="setPropertyAction"/> and notifies users that the property has changed. If the previous action result is the same, the operation is cancelled. Prior to commit the changes, a callback action may be specified to handle the changes.</summary>
        /// <param name="setPropertyAction">An action to excecute to set the property value.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected void SetProperty(System.Action setPropertyAction, params string[] propertyNames)
        {
            SetProperty(setPropertyAction, null, propertyNames);
        }

        /// <summary>Sets the field value specified by <paramref name="setPropertyAction"/> and notifies users that the property has changed. If the previous action result is the same, the operation is cancelled.</summary>
        /// <param name="setPropertyAction">An action to excecute to set the property value.</param>
        /// <param name="changedCallback">A callback to invoke when the property value is being changed.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected void SetProperty(System.Action setPropertyAction, System.Action changedCallback, params string[] propertyNames)
        {
            // The constants 0 and 1 always compare unequal, so this path never skips: the events
            // fire and the action runs on every call, even if the action leaves the value as it
            // was.
            SetProperty(0, 1, setPropertyAction, changedCallback, propertyNames);
        }

        /// <summary>Sets the field value specified by <paramref name="setPropertyAction"/> and notifies users that the property has changed. If the old value is equal to the the new value, the operation is cancelled. Prior to commit the changes, a callback action may be specified to handle the changes.</summary>
        /// <typeparam name="T">The type of the property or field being set.</typeparam>
        /// <param name="oldValue">Previous property value.</param>
        /// <param name="newValue">New property value.</param>
        /// <param name="setPropertyAction">An action to excecute to set the property value.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected bool SetProperty<T>(T oldValue, T newValue, System.Action setPropertyAction, params string[] propertyNames)
        {
            return SetProperty<T>(oldValue, newValue, setPropertyAction, null, propertyNames);
        }

        /// <summary>Sets the field value specified by <paramref name="setPropertyAction"/> and notifies users that the property has changed. If the old value is equal to the the new value, the operation is cancelled. Prior to commit the changes, a callback action may be specified to handle the changes.</summary>
        /// <typeparam name="T">The type of the property or field being set.</typeparam>
        /// <param name="oldValue">Previous property value.</param>
        /// <param name="newValue">New property value.</param>
        /// <param name="setPropertyAction">An action to excecute to set the property value.</param>
        /// <param name="changedCallback">A callback to invoke when the property value is being changed.</param>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected bool SetProperty<T>(T oldValue, T newValue, System.Action setPropertyAction, System.Action changedCallback, params string[] propertyNames)
        {
            // Only the supplied old and new values are compared and the action is not consulted,
            // so the action must store newValue for the events to describe what really happened.
            bool result = PropertyValueHasChanged(oldValue, newValue);

            if (!result) return false;

            // PropertyChanging is raised before the action so handlers can still read the old
            // value.
            OnPropertyChanging(propertyNames);

            // A null action still raises both events, which lets callers announce a change made
            // elsewhere.
            if (setPropertyAction != null) setPropertyAction();

            OnPropertyChanged(propertyNames);

            if (changedCallback != null)
                changedCallback();

            // Returning true means both events were raised and the action ran; the early false
            // return skips all of that, including the action.
            return true;
        }

        /// <summary>Notifies subscribers that the property is about to change.</summary>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected virtual void OnPropertyChanging(params string[] propertyNames)
        {
            // Each name gets its own event in the order given, and duplicates are not removed, so
            // a repeated name is raised twice.
            if (PropertyChanging != null)
                if (AllPropertiesAreAffected(propertyNames))
                    PropertyChanging(this, new AllPropertiesChangingEventArgs());
                else
                    foreach (var pn in propertyNames)
                        PropertyChanging(this, new PropertyChangingEventArgs(pn));
        }

        /// <summary>Notifies subscribers that the property has changed.</summary>
        /// <param name="propertyNames">The names of the properties affected.</param>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            // Mirrors OnPropertyChanging, so every Changing notification is paired with a Changed
            // one for the same names; a derived class that overrides one of them has to keep that
            // pairing.
            if (PropertyChanged != null)
                if (AllPropertiesAreAffected(propertyNames))
                    PropertyChanged(this, new AllPropertiesChangedEventArgs());
                else
                    foreach (var pn in propertyNames)
                        PropertyChanged(this, new PropertyChangedEventArgs(pn));
        }

        /// <summary>Determines whether all properties have been changed or its related properties have been affected in other way.</summary>
        /// <param name="propertyNames">Names of the properties.</param>
        /// <returns><c>true</c> if all properties have been changed or the names are not defined; <c>false</c> otherwise.</returns>
        protected bool AllPropertiesAreAffected(params string[] propertyNames)
        {
            // One blank entry makes the whole set count as all properties: {"Name"} gives one
            // named event, while {"Name", " "} gives one all-properties event and Name is not
            // raised on its own; the empty array from calling with no names also counts as all.
            return (propertyNames == null || propertyNames.Length == 0 || propertyNames.Any(x => string.IsNullOrWhiteSpace(x)));
        }

        /// <summary>
        /// Serves only the ref overload: it raises PropertyChanging but leaves PropertyChanged to
        /// the caller, so that the callback can be ordered after it.
        /// </summary>
        private bool SetPropertyValue<T>(ref T propertyBackingField, T value, params string[] propertyNames)
        {
            bool result = PropertyValueHasChanged(propertyBackingField, value);

            if (!result) return false;

            OnPropertyChanging(propertyNames);

            propertyBackingField = value;

            return true;
        }

        private bool PropertyValueHasChanged<T>(T oldValue, T newValue)
        {
            // The default comparer uses IEquatable<T> or an Equals override when one exists and
            // reference identity otherwise, so a mutated object assigned again counts as
            // unchanged; two nulls count as equal.
            return !EqualityComparer<T>.Default.Equals(oldValue, newValue);
        }

        /// <summary>Occurs when a property value is changing.</summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>Occurs when a property value has changed.</summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
