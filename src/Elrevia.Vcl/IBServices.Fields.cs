/*
 * Holds the state fields of three partial classes: TIBServerProperties keeps its info records,
 * config parameters and options; TIBControlService keeps a start-parameter string with a native
 * pointer and a length; TIBControlAndQueryService keeps a flag and an action number.
 */
using System;

namespace Elrevia.Vcl
{
	public partial class TIBServerProperties
	{
		internal TDatabaseInfo FDatabaseInfo;
		internal TLicenseInfo FLicenseInfo;
		internal TLicenseMaskInfo FLicenseMaskInfo;
		internal TVersionInfo FVersionInfo;
		internal TConfigParams FConfigParams;
		internal TPropertyOptions FOptions;

		public partial class cv
		{
			public static cv it;
		}
	}

	public partial class TIBControlService
	{
		internal string FStartParams;
		internal IntPtr FStartSPB;
		internal int FStartSPBLength;

		public partial class cw
		{
			public static cw iu;
		}
	}

	public partial class TIBControlAndQueryService
	{
		internal bool FEof;
		internal int FAction;

		public partial class cx
		{
			public static cx iv;
		}
	}
}
