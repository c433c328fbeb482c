/*
 * Keeps one shared report output device in FRPDev, created on demand as a TRpPrinterDevice and
 * replaceable through SetNewDevice. The static constructor fills FieldsMod, forces the class
 * constructors of the units it depends on, hands Finalization to System and leaves FRPDev null.
 * RPDev narrows the shared device to the printer type, and Finalization frees whichever device is
 * current at that point.
 */
using System.Runtime.CompilerServices;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Delphi.Types;

namespace Taldara.Rave.Units
{
	public sealed class RpDevice
	{
		internal static uint[,] FieldsMod;
		/// <summary>
		/// Current shared device; null until the first GlobalDevice or RPDev call, and again after
		/// ResetDevice or SetNewDevice(null).
		/// </summary>
		internal static TRPBaseDevice FRPDev;
		static RpDevice()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RpDevice).TypeHandle);
			FieldsMod = new uint[,] {
				{(uint) 0,(uint) 65536,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0},
				{(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 131072,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0,(uint) 0},
				{(uint) 1,(uint) 2,(uint) 4,(uint) 8,(uint) 16,(uint) 256,(uint) 512,(uint) 1024,(uint) 2048,(uint) 4096,(uint) 8192,(uint) 16384,(uint) 32768,(uint) 0},
				{(uint) 0,(uint) 262144,(uint) 524288,(uint) 1048576,(uint) 2097152,(uint) 4194304,(uint) 33554432,(uint) 67108864,(uint) 134217728,(uint) 268435456,(uint) 536870912,(uint) 1073741824,(uint) 8388608,(uint) 16777216}};
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinSpool).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.CommDlg).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Printers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpDefine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpFont).TypeHandle);
			// Hands Finalization to System as a _FinalizeHandler, only after every dependency
			// class constructor above has run.
			Elrevia.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Elrevia.Delphi._FinalizeHandler(Finalization));
			ResetDevice();
		}
		
		#region Implementation

		public static TRPBaseDevice GlobalDevice()
		{
			TRPBaseDevice _GlobalDevice_result;
			// A null field, including after ResetDevice or SetNewDevice(null), yields a new
			// TRpPrinterDevice; otherwise the stored device of any type is returned unchanged.
			if (FRPDev == null)
			{
				FRPDev = new TRpPrinterDevice();
			}
			_GlobalDevice_result = FRPDev;
			return _GlobalDevice_result;
		}
		
		public static TRpPrinterDevice RPDev()
		{
			TRpPrinterDevice _RPDev_result;
			// Called only so that FRPDev is non-null before the type test.
			GlobalDevice();
			// A device installed by SetNewDevice that is not a TRpPrinterDevice gives null here
			// rather than an exception, so callers must check the result.
			if (FRPDev is Taldara.Rave.TRpPrinterDevice)
			{
				_RPDev_result = (Taldara.Rave.TRpPrinterDevice) FRPDev;
			}
			else
			{
				_RPDev_result = null;
			}
			return _RPDev_result;
		}
		
		/// <summary>
		/// Installs NewDevice without freeing anything and returns the device it replaced.
		/// Finalization will no longer free that device, so the caller holds it.
		/// </summary>
		public static TRPBaseDevice SetNewDevice(TRPBaseDevice NewDevice)
		{
			TRPBaseDevice _SetNewDevice_result;
			TRPBaseDevice _Result;
			_Result = FRPDev;
			FRPDev = NewDevice;
			_SetNewDevice_result = _Result;
			return _SetNewDevice_result;
		}
		
		public static void Finalization()
		{
			// Nothing happens if no device was ever requested.
			if (FRPDev != null)
			{
				// FreeAndNil takes an object by ref, so the typed field goes through a temporary
				// and is cast back afterwards.
				object __temp3 = FRPDev;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref __temp3);
				FRPDev = (Taldara.Rave.TRPBaseDevice) __temp3;
			}
		}
		
		public static void ResetDevice()
		{
			// Clears the reference only; the device is not freed here.
			FRPDev = null;
		}

		private class DeviceState
		{
			private Taldara.Rave.TPrintDialogRec TPrintDialogRec;
			private Taldara.Rave.TBrushBuf TBrushBuf;
			private Taldara.Rave.TFontBuf TFontBuf;
			private Taldara.Rave.TPenBuf TPenBuf;
			private Taldara.Rave.TRpDeviceMode TRpDeviceMode;
			private Taldara.Rave.TRPBaseDevice TRPBaseDevice;
			private Taldara.Rave.TRPRenderDevice TRPRenderDevice;
			private Taldara.Rave.TRpPrinterDevice TRpPrinterDevice;
			private Taldara.Rave.TRpPrinterDevice TRPDevice;
			private Taldara.Rave.TRPPrinterCanvas TRPPrinterCanvas;
		}
		#endregion
		

	}
}
