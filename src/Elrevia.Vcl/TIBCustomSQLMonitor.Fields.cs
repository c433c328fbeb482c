using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	public partial class TIBCustomSQLMonitor
	{
		internal TSQLEvent FOnSQLEvent;
		internal TTraceFlags FTraceFlags;
		internal bool FEnabled;
		internal uint FHWnd;
		protected internal bool Disposed_;

		/// <summary>One traced event as it travels to the monitor's window: its kind, text and time.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public class b
		{
			public TTraceFlag FDataType;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string FMsg;
			public double FTime;

			public Elrevia.Delphi.TDateTime FTimeStamp
			{
				get { return FTime; }
				set { FTime = value; }
			}
		}

		/// <summary>The class reference TIBSQLMonitor's names its parent by; it is MetaClass.</summary>
		public class aq : MetaClass
		{
		}
	}

	public partial class TIBSQLMonitor
	{
		public partial class ck
		{
			public static ck ig;
		}
	}
}
