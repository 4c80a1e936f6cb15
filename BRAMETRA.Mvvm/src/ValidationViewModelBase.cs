namespace BRAMETRA.Mvvm
{
	public class ValidationViewModelBase : ValidationModelBase
	{
	}
}
