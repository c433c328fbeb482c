namespace Elrevia.Vcl
{
	/// <summary>The error of a BCD value that does not fit its precision.</summary>
	public partial class EBcdOverflowException
	{
		public EBcdOverflowException() { }
		public EBcdOverflowException(string message) : base(message) { }
		public EBcdOverflowException(string message, System.Exception innerException) : base(message, innerException) { }

		public partial class EBcdOverflowExceptionFactory
		{
			public static EBcdOverflowExceptionFactory ex;
		}
	}
}
