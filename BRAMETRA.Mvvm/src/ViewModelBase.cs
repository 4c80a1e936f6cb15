namespace BRAMETRA.Mvvm
{
	public abstract class ViewModelBase : ModelBase
	{
	}
}
