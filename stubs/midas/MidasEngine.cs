// Stand-in for midas.dll, the native cursor engine behind DSIntf (IDSBase, IDSCursor, IDSWriter): a managed
// engine that keeps the records of client datasets in memory. DSIntf.CheckDbClient registers it
// through RegisterMidasLib, where the real program would load midas.dll.
using System;
using System.Runtime.InteropServices;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>The class objects of the engine: DSBase, DSCursor and DSWriter objects by their DSIntf class ids.</summary>
	public class MidasEngine : IClassFactory
	{
		internal const ushort ErrBOF = 0x2201, ErrEOF = 0x2202, ErrNoRecord = 0x2204, ErrNotSupported = 0x3E0F, ErrInvalid = 0x2905;

		readonly Guid FClassId;

		MidasEngine(Guid ClassId)
		{
			FClassId = ClassId;
		}

		public static IClassFactory DllGetClassObject(Guid CLSID, Guid IID)
		{
			if (CLSID != new Guid(DSIntf.CLSID_DSBase) && CLSID != new Guid(DSIntf.CLSID_DSCursor) && CLSID != new Guid(DSIntf.CLSID_DSWriter))
				throw new COMException("Class not registered", unchecked((int)0x80040154));
			return new MidasEngine(CLSID);
		}

		public void CreateInstance(object unkOuter, Guid iid, out object obj)
		{
			if (FClassId == new Guid(DSIntf.CLSID_DSBase)) obj = new DSBase();
			else if (FClassId == new Guid(DSIntf.CLSID_DSWriter)) obj = new DSWriter();
			else obj = new DSCursor();
		}

		public void LockServer(bool fLock)
		{
		}

		/// <summary>The text of an engine status code.</summary>
		internal static string ErrorText(ushort Code)
		{
			switch (Code)
			{
				case ErrBOF: return "At beginning of table";
				case ErrEOF: return "At end of table";
				case ErrNoRecord: return "Record not found or deleted";
				case ErrNotSupported: return "Capability not supported by the client dataset engine";
				default: return "Client dataset engine error " + Code;
			}
		}

		internal static void WriteError(ushort Code, IntPtr Buffer)
		{
			byte[] text = System.Text.Encoding.Default.GetBytes(ErrorText(Code) + "\0");
			Marshal.Copy(text, 0, Buffer, text.Length);
		}
	}
}
