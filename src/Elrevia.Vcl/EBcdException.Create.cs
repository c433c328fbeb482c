namespace Elrevia.Vcl
{
	/// <summary>The error of a BCD value that cannot be read or converted.</summary>
	public partial class EBcdException
	{
		public EBcdException() { }
		public EBcdException(string message) : base(message) { }
		public EBcdException(string message, System.Exception innerException) : base(message, innerException) { }

		public partial class EBcdExceptionFactory
		{
			public static EBcdExceptionFactory ew;
		}
	}
}
