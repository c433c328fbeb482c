using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using FirebirdSql.Data.FirebirdClient;

namespace Elrevia.Vcl.Units
{
	/// <summary>
	/// The IB unit: raising the IBX errors. Client errors take their text from IBXConst; errors of
	/// the server come from FirebirdClient's FbException and keep its SQL code and error code.
	/// </summary>
	[TUnitName("Elrevia.Vcl.IB")]
	public sealed class IB
	{
		[ThreadStatic]
		private static FbException FLastError;

		static IB()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IBXConst).TypeHandle);
		}

		public static void IBError(TIBClientError ErrMess, object[] Args)
		{
			string text = Elrevia.Delphi.Units.System.LoadResString(typeof(IBXConst), "Elrevia.Vcl.IBXConst:S" + ErrMess.ToString().Substring(4));
			if (Args != null && Args.Length > 0 && Args[0] != null)
			{
				text = SysUtils.Format(text, Args);
			}
			throw new EIBClientError((int)ErrMess, text);
		}

		/// <summary>The status vector the client fills; the last server error stands for it here.</summary>
		public static IntPtr StatusVector()
		{
			FLastError = null;
			return IntPtr.Zero;
		}

		/// <summary>Runs a call into the client; a server error is kept for IBDataBaseError and raised as EIBInterBaseError.</summary>
		internal static T Call<T>(Func<T> Action)
		{
			try
			{
				return Action();
			}
			catch (FbException e)
			{
				FLastError = e;
				IBDataBaseError();
				throw;
			}
		}

		/// <summary>Keeps a server error for IBDataBaseError; returns its code as the client's calls do.</summary>
		internal static int Fail(FbException e)
		{
			FLastError = e;
			return e.ErrorCode > 0 ? e.ErrorCode : 1;
		}

		public static void IBDataBaseError()
		{
			FbException e = FLastError;
			if (e == null)
			{
				IBError(TIBClientError.ibxeUnknownError, null);
			}
			throw new EIBInterBaseError(e.SQLSTATE == null ? 0 : e.ErrorCode, e.ErrorCode, e.Message);
		}
	}
}
