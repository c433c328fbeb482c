/*
 * Exception type for client data set errors that carries a 16-bit native error code beside the
 * message, readable through ErrorCode.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Unit Elrevia.Vcl.DBClient
	/// </summary>
	[TUnitName("Elrevia.Vcl.DBClient")]
	public class EDBClient : EDatabaseError
	{
		internal ushort FErrorCode;
		public EDBClient(string Message,  ushort ErrorCode) : base(Message)
		{
			FErrorCode = ErrorCode;
		}
		[Browsable(false)]
		public ushort ErrorCode
		{
			get
			{
				ushort Result = FErrorCode;
				return Result;
			}
		}
		/// <summary>
		/// Forces DBClient's static initializer to run before this type is first used.
		/// </summary>
		static EDBClient()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBClient).TypeHandle);
		}
	}
}
