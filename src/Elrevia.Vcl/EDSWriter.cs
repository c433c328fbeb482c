using System;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>The error of the data packet writer (Provider.EDSWriter), with the engine's status code.</summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public class EDSWriter : Exception
	{
		internal int FErrorCode;

		public EDSWriter(string Message, int ErrorCode) : base(Message)
		{
			FErrorCode = ErrorCode;
		}

		public EDSWriter(string Message) : this(Message, 0)
		{
		}

		public int ErrorCode { get { return FErrorCode; } }

		/// <summary>Creates the error of class AClass with the formatted message.</summary>
		public static Exception CreateFmt(EDSWriterFactory AClass, string Msg, object[] Args)
		{
			return new EDSWriter(SysUtils.Format(Msg, Args));
		}

		public class EDSWriterFactory : DelphiClassFactory
		{
			public static readonly EDSWriterFactory db = new EDSWriterFactory();

			public EDSWriterFactory()
			{
				FInstanceTypeHandle = typeof(EDSWriter).TypeHandle;
			}
		}
	}
}
