namespace BRAMETRA.Mvvm.DataValidation
{
	public interface IValidationRule
	{
		string Error { get; }

		bool HasError { get; }

		bool Verify();
	}
}
