// Stand-in for winspool.drv (the WinSpool unit): there is no print spooler here, so the machine has
// one printer, the page printer of the Printers stand-in (TPrinter), which keeps each printed page as a
// System.Drawing bitmap and writes it as a PNG file. EnumPrinters lists it, DeviceCapabilities answers
// for its papers, bins and copies, and DocumentProperties hands out its default DEVMODE.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Elrevia.Vcl.Units
{
    internal sealed class WinSpool
    {
        internal const int DM_OUT_BUFFER = 2;
        static readonly string[] PaperNames = { "Letter", "Legal", "A4" };
        static readonly short[] Papers = { 1, 5, 9 };
        static readonly string[] BinNames = { "Automatically Select" };
        static readonly short[] Bins = { 7 };

        /// <summary>Lists the page printer at level 4 (name, server) or 5 (name, port); the names follow the records in the buffer.</summary>
        internal static bool EnumPrinters(uint Flags, IntPtr Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, out uint pcbNeeded, out uint pcReturned)
        {
            int RecordSize = Level == 4 ? Marshal.SizeOf(typeof(_PRINTER_INFO_4)) : Marshal.SizeOf(typeof(_PRINTER_INFO_5));
            byte[] NameBytes = Encode(TPrinter.PrinterName);
            byte[] PortBytes = Encode(TPrinter.PortName);
            pcbNeeded = (uint)(RecordSize + NameBytes.Length + PortBytes.Length);
            pcReturned = 0;
            if (pPrinterEnum == IntPtr.Zero || cbBuf < pcbNeeded)
                return false;
            IntPtr NamePtr = pPrinterEnum + RecordSize;
            IntPtr PortPtr = NamePtr + NameBytes.Length;
            Marshal.Copy(NameBytes, 0, NamePtr, NameBytes.Length);
            Marshal.Copy(PortBytes, 0, PortPtr, PortBytes.Length);
            if (Level == 4)
                Marshal.StructureToPtr(new _PRINTER_INFO_4 { pPrinterName = NamePtr }, pPrinterEnum, false);
            else
                Marshal.StructureToPtr(new _PRINTER_INFO_5 { pPrinterName = NamePtr, pPortName = PortPtr }, pPrinterEnum, false);
            pcReturned = 1;
            return true;
        }

        /// <summary>Capabilities of the page printer; names go in fixed slots (48 bytes for bins, 128 for papers) as the Windows call fills them.</summary>
        internal static int DeviceCapabilities(string pDevice, string pPort, ushort fwCapability, IntPtr pOutput, IntPtr pDevMode)
        {
            if (pDevice != TPrinter.PrinterName)
                return -1;
            switch (fwCapability)
            {
                case Windows.DC_PAPERNAMES: return Names(PaperNames, 128, pOutput);
                case Windows.DC_PAPERS: return Words(Papers, pOutput);
                case Windows.DC_BINNAMES: return Names(BinNames, 48, pOutput);
                case Windows.DC_BINS: return Words(Bins, pOutput);
                case Windows.DC_COPIES: return 999;
                case Windows.DC_MINEXTENT: return 100 | (100 << 16);
                case Windows.DC_MAXEXTENT: return 5000 | (5000 << 16);
            }
            return -1;
        }

        /// <summary>With no output buffer: the DEVMODE size; with DM_OUT_BUFFER: the page printer's current DEVMODE written to pDevModeOutput.</summary>
        internal static int DocumentProperties(IntPtr hWnd, IntPtr hPrinter, string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode)
        {
            if (pDeviceName != TPrinter.PrinterName)
                return -1;
            if ((fMode & DM_OUT_BUFFER) == 0)
                return Marshal.SizeOf(typeof(_devicemode));
            Marshal.StructureToPtr(TPrinter.DefaultDevMode(), pDevModeOutput, false);
            return 1;
        }

        static int Names(string[] Values, int Slot, IntPtr Output)
        {
            if (Output != IntPtr.Zero)
                for (int I = 0; I < Values.Length; I++)
                {
                    byte[] B = Encode(Values[I]);
                    Marshal.Copy(B, 0, Output + I * Slot, B.Length);
                }
            return Values.Length;
        }

        static int Words(short[] Values, IntPtr Output)
        {
            if (Output != IntPtr.Zero)
                Marshal.Copy(Values, 0, Output, Values.Length);
            return Values.Length;
        }

        /// <summary>A null-terminated string in the encoding Marshal.PtrToStringAuto reads on this platform.</summary>
        static byte[] Encode(string Value)
        {
            return Marshal.SystemDefaultCharSize == 2 ? Encoding.Unicode.GetBytes(Value + "\0") : Encoding.UTF8.GetBytes(Value + "\0");
        }
    }
}
