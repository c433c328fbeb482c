// Stand-in for the winspool.drv records PRINTER_INFO_4 and PRINTER_INFO_5 that EnumPrinters fills
// (the layout of the Windows headers), so the report engine can step through the printer list.
using System;
using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct _PRINTER_INFO_4
    {
        public IntPtr pPrinterName, pServerName;
        public uint Attributes;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct _PRINTER_INFO_5
    {
        public IntPtr pPrinterName, pPortName;
        public uint Attributes, DeviceNotSelectedTimeout, TransmissionRetryTimeout;
    }
}
