/*
 * Lets listeners receive PropertyChanged events without the source's event holding a strong
 * reference to them, following the WPF WeakEventManager pattern. The static AddListener and
 * RemoveListener go through one shared manager instance. The base class calls StartListening and
 * StopListening to hook and unhook the source's event. Each raised event is forwarded to the
 * registered listeners through DeliverEvent.
 */
using System.ComponentModel;
using System.Windows;

namespace BRAMETRA.Mvvm.WeakEventManagers
{
	/// <summary>
	/// Weak event manager for "INotifyPropertyChanged"
	/// </summary>
	public class NotifyPropertyChangedWeakEventManager : WeakEventManager
	{
		#region [ Public Methods ]
		public static void AddListener(INotifyPropertyChanged source, IWeakEventListener listener)
		{
			CurrentManager.ProtectedAddListener(source, listener);
		}

		public static void RemoveListener(INotifyPropertyChanged source, IWeakEventListener listener)
		{
			CurrentManager.ProtectedRemoveListener(source, listener);
		}
		#endregion

		#region [ Protected Methods ]
		protected override void StartListening(object source)
		{
			// The cast cannot fail for sources added through AddListener, whose parameter type is
			// INotifyPropertyChanged.
			var npc = (INotifyPropertyChanged)source;
			npc.PropertyChanged += this.OnPropertyChanged;
		}

		protected override void StopListening(object source)
		{
			var npc = (INotifyPropertyChanged)source;
			npc.PropertyChanged -= this.OnPropertyChanged;
		}
		#endregion

		#region [ Private Properties ]
		/// <summary>
		/// Created on first use and registered with SetCurrentManager, so every later call reuses
		/// the same instance.
		/// </summary>
		private static NotifyPropertyChangedWeakEventManager CurrentManager
		{
			get
			{
				var managerType = typeof(NotifyPropertyChangedWeakEventManager);
				var manager = GetCurrentManager(managerType) as NotifyPropertyChangedWeakEventManager;

				// at first use, create and register a new manager
				if (manager is null)
				{
					manager = new NotifyPropertyChangedWeakEventManager();
					SetCurrentManager(managerType, manager);
				}

				return manager;
			}
		}
		#endregion

		#region [ Events Implementation ]
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DeliverEvent(sender, e);
		}
		#endregion
	}
}
