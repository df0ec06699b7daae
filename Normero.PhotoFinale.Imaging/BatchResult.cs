namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// How a batch run over several photos ended. The batch returns UserCancelled when the user
	/// aborts it; its caller tests for Cancel, the same value.
	/// </summary>
	public enum BatchResult
	{
		Success,
		UserCancelled,
		Cancel = UserCancelled,
	}
}
