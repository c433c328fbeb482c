namespace Elrevia.Vcl
{
	/// <summary>The error of a BCD division by zero.</summary>
	public partial class EBcdDivByZero
	{
		public EBcdDivByZero() { }
		public EBcdDivByZero(string message) : base(message) { }
		public EBcdDivByZero(string message, System.Exception innerException) : base(message, innerException) { }

		public partial class EBcdDivByZeroFactory
		{
			public static EBcdDivByZeroFactory ev;
		}
	}
}
