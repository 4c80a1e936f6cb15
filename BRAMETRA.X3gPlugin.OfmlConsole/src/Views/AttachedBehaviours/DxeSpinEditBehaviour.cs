/*
 * Gives a DevExpress SpinEdit a second step size that applies while Shift is held. Setting
 * AlternativeIncrement hooks Loaded, KeyDown and KeyUp. Loaded records the editor's normal
 * Increment once in a shared dictionary. Shift down swaps in the alternative value. Shift up
 * restores the recorded value, or 1 if none was recorded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
// ReSharper disable UnusedMember.Global

namespace BRAMETRA.X3gPlugin.OfmlConsole.Views.AttachedBehaviours
{
    public class DxeSpinEditBehaviour
    {
        public static readonly DependencyProperty AlternativeIncrementProperty =
            DependencyProperty.RegisterAttached("AlternativeIncrement", typeof(decimal), typeof(DxeSpinEditBehaviour), new UIPropertyMetadata(0m, OnAlternativeIncrementChanged));

        /// <summary>
        /// Holds normal increments keyed by each editor's hash code, filled on its first load.
        /// </summary>
        private static readonly Dictionary<int, decimal> _OriginalIncrements = new Dictionary<int, decimal>();

        public static decimal GetAlternativeIncrement(DependencyObject obj)
        {
            return (decimal)obj.GetValue(AlternativeIncrementProperty);
        }

        public static void SetAlternativeIncrement(DependencyObject obj, decimal value)
        {
            obj.SetValue(AlternativeIncrementProperty, value);
        }

        private static void OnAlternativeIncrementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spinEdit = d as SpinEdit;
            if (spinEdit == null)
            {
                return;
            }
            // The alternative value is read at each Shift press, so changing it later takes effect
            // without new handlers.
            spinEdit.Loaded += SpinEdit_Loaded;
            spinEdit.KeyDown += SpinEdit_KeyDown;
            spinEdit.KeyUp += SpinEdit_KeyUp;
        }

        private static void SpinEdit_Loaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is SpinEdit spinEdit))
            {
                return;
            }
            _OriginalIncrements[spinEdit.GetHashCode()] = spinEdit.Increment;
            // Unhooked after the first capture, so later loads do not replace the recorded value.
            spinEdit.Loaded -= SpinEdit_Loaded;
        }

        private static void SpinEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.LeftShift && e.Key != Key.RightShift)
            {
                return;
            }
            // Auto-repeat key downs while Shift is held are skipped; the first key down already
            // set the step.
            if (e.IsRepeat)
            {
                return;
            }
            if (!(sender is SpinEdit spinEdit))
            {
                return;
            }
            spinEdit.Increment = GetAlternativeIncrement(spinEdit);
        }

        private static void SpinEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.LeftShift && e.Key != Key.RightShift)
            {
                return;
            }
            if (!(sender is SpinEdit spinEdit))
            {
                return;
            }
            // An editor that never loaded has no entry and returns to a step of 1.
            if (!_OriginalIncrements.TryGetValue(spinEdit.GetHashCode(), out var originalIncrement))
            {
                originalIncrement = 1m;
            }
            spinEdit.Increment = originalIncrement;
        }
    }
}
