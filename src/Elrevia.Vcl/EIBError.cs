using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>An error of the IB classes: the SQL code and the database client's error code.</summary>
	[TUnitName("Elrevia.Vcl.IB")]
	public class EIBError : EDatabaseError
	{
		public int SQLCode;
		public int IBErrorCode;

		public EIBError(int ASQLCode, int AIBErrorCode, string Msg) : base(Msg)
		{
			SQLCode = ASQLCode;
			IBErrorCode = AIBErrorCode;
		}
	}

	/// <summary>An error the server reported.</summary>
	[TUnitName("Elrevia.Vcl.IB")]
	public class EIBInterBaseError : EIBError
	{
		public EIBInterBaseError(int ASQLCode, int AIBErrorCode, string Msg) : base(ASQLCode, AIBErrorCode, Msg)
		{
		}
	}

	/// <summary>An error the IB classes found themselves (TIBClientError).</summary>
	[TUnitName("Elrevia.Vcl.IB")]
	public class EIBClientError : EIBError
	{
		public EIBClientError(int AErrorCode, string Msg) : base(0, AErrorCode, Msg)
		{
		}
	}
}
