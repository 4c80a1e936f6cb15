/*
 * Generic event data carrying one setting of a reference type that implements IManagableSetting.
 */
using System;

namespace BRAMETRA.X3gPlugin.OfmlConsole
{
    public class SettingsManagerChangedEventArgs<T> : EventArgs
        where T : class, IManagableSetting
    {
        public SettingsManagerChangedEventArgs(T setting)
        {
            Setting = setting;
        }

        public T Setting { get; }
    }
}
