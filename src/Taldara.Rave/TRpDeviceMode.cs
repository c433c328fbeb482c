/*
 * Gives typed access to the fields of a printer DEVMODE. Each property reads the whole structure,
 * changes one field and writes it back. When Device has an open DEVMODE block the structure is
 * marshalled to and from that unmanaged memory; otherwise a private copy is used. OpenDevice
 * allocates the block and CloseDevice frees it and sets FDevMode to zero, so after CloseDevice the
 * properties fall back to the private copy.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The DEVMODE of the printer a TRpPrinterDevice edits (unit RpDevice): each field reads and
    /// writes the device's unmanaged DEVMODE block (FDevMode), or a block of its own while the
    /// device has none open.
    /// </summary>
    [TUnitName("Taldara.Rave.RpDevice")]
    public class TRpDeviceMode
    {
        /// <summary>
        /// Used only while there is no Device or the Device's FDevMode is zero. Values written here
        /// are not copied into a DEVMODE that is opened later.
        /// </summary>
        private _devicemode FLocal;
        public TRpPrinterDevice Device;

        private _devicemode Get()
        {
            // PtrToStructure copies the unmanaged block into a managed value, so changes to the
            // result only take effect once Put writes them back.
            if (Device != null && Device.FDevMode != IntPtr.Zero)
                return (_devicemode)Marshal.PtrToStructure(Device.FDevMode, typeof(_devicemode));
            return FLocal;
        }

        private void Put(_devicemode Value)
        {
            if (Device != null && Device.FDevMode != IntPtr.Zero)
                Marshal.StructureToPtr(Value, Device.FDevMode, true);
            else
                FLocal = Value;
        }

        /// <summary>
        /// Every setter works on the whole structure: setting dmCopies to 2 reads all fields,
        /// changes dmCopies, and writes all of them back, so the other fields keep their values.
        /// </summary>
        public uint dmFields { get { return Get().dmFields; } set { var D = Get(); D.dmFields = value; Put(D); } }
        public short dmOrientation { get { return Get().dmOrientation; } set { var D = Get(); D.dmOrientation = value; Put(D); } }
        public short dmPaperSize { get { return Get().dmPaperSize; } set { var D = Get(); D.dmPaperSize = value; Put(D); } }
        public short dmPaperLength { get { return Get().dmPaperLength; } set { var D = Get(); D.dmPaperLength = value; Put(D); } }
        public short dmPaperWidth { get { return Get().dmPaperWidth; } set { var D = Get(); D.dmPaperWidth = value; Put(D); } }
        public short dmCopies { get { return Get().dmCopies; } set { var D = Get(); D.dmCopies = value; Put(D); } }
        public short dmDefaultSource { get { return Get().dmDefaultSource; } set { var D = Get(); D.dmDefaultSource = value; Put(D); } }
        public short dmPrintQuality { get { return Get().dmPrintQuality; } set { var D = Get(); D.dmPrintQuality = value; Put(D); } }
        public short dmDuplex { get { return Get().dmDuplex; } set { var D = Get(); D.dmDuplex = value; Put(D); } }
        public short dmCollate { get { return Get().dmCollate; } set { var D = Get(); D.dmCollate = value; Put(D); } }
    }
}
