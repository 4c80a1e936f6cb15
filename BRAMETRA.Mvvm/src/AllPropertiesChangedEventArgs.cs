/*
 * Property-changed arguments built with a null name, meaning every property changed at once.
 */
using System.ComponentModel;

namespace BRAMETRA.Mvvm
{
	public class AllPropertiesChangedEventArgs : PropertyChangedEventArgs
	{
		public AllPropertiesChangedEventArgs()
			: base(null)
		{
		}
	}
}
