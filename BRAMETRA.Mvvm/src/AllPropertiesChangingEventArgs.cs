/*
 * Change-notification arguments with a null property name, meaning all properties are changing.
 */
using System.ComponentModel;

namespace BRAMETRA.Mvvm
{
	public class AllPropertiesChangingEventArgs : PropertyChangingEventArgs
	{
		public AllPropertiesChangingEventArgs()
			: base(null)
		{
		}
	}
}
