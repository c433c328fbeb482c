#pragma warning disable 109
namespace Taldara.Rave {
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using Elrevia.Delphi.Units;
  #region TRPPrinterDevice and others
  /// <summary>
  /// Printer output device. It lazily caches the lists of printers, bins, papers and fonts, and
  /// edits the selected printer's DEVMODE through DevMode. Changes are applied through ResetHandle
  /// outside a page.
  /// </summary>
  [TUnitName("Taldara.Rave.RpDevice")]
  public partial class TRpPrinterDevice : TRPBaseDevice, IDisposable
  {
    #region Public Members
    /// <summary>Used to setup Ignoring of the Orientation from the report</summary>
    protected internal bool FIgnoreNDROrientation;
    /// <summary>Used to setup the orientation</summary>
    protected internal TOrientation FSetupOrientation;
    /// <summary>Used to Ignore the NDRBin optioin</summary>
    protected internal bool FIgnoreNDRBin;
    /// <summary>Used to setup the Bin</summary>
    protected internal int FSetupBin;
    /// <summary>Used to save the actual printer name</summary>
    protected internal string FDeviceName;
    /// <summary>Used to save the actual printer name</summary>
    protected internal string FDriverName;
    /// <summary>Used to save the actual printer name</summary>
    protected internal string FOutputName;
    /// <summary>Device context of the actual printer. nil if no printers are selected</summary>
    protected internal IntPtr DC;
    /// <summary>Pointer to driver dll to access GDI code</summary>
    protected internal IntPtr FDriverHandle;
    /// <summary>Device info handle</summary>
    protected internal IntPtr FDevMode;
    /// <summary>Memory DevMode for editing the printer device</summary>
    protected internal TRpDeviceMode FRpDeviceMode;
    /// <summary>Actual state of the device</summary>
    protected internal TDeviceState FDeviceState;
    /// <summary>List of available fonts</summary>
    protected internal TStrings FFontList;
    /// <summary>List of available printers</summary>
    protected internal TStrings FPrinterList;
    /// <summary>List of available bins</summary>
    protected internal TStrings FBinList;
    /// <summary>List of availabale papers</summary>
    protected internal TStrings FPaperList;
    /// <summary>Actual index device used to print. This can be -1 that means default printer</summary>
    protected internal int FDeviceIndex;
    /// <summary>Output name on output file capture option</summary>
    protected internal string FOutputFile;
    /// <summary>Canvas object that represents the printer</summary>
    protected internal TCanvas FCanvas;
    /// <summary>Canvas object that represents the printer</summary>
    protected internal TBitmap FBitmap;
    /// <summary>Indicates if the canvas is active and in a valid state</summary>
    protected internal bool CanvasActive;
    /// <summary>Indicates if the DeviceMode has changed</summary>
    protected internal bool FDevModeChanged;
    /// <summary>Last saved brush prior to reseting the HDC</summary>
    protected internal TBrushBuf SaveBrush;
    /// <summary>Last saved font prior to reseting the HDC</summary>
    protected internal TFontBuf SaveFont;
    /// <summary>Last saved pen prior to reseting the HDC</summary>
    protected internal TPenBuf SavePen;
    /// <summary>Determines if we are actually in the middle of printing a page</summary>
    protected internal bool OnPage;
    /// <summary>True if we are keeping the information of the devmode</summary>
    protected internal bool KeepDevMode;
    /// <summary>Determines if the printer is invalid at the moment because it is not installed</summary>
    protected internal bool FInvalidPrinter;
    /// <summary>Abort dialog close delay</summary>
    protected internal int FAbortDelay;
    /// <summary>Skip printer abort procedure</summary>
    protected internal bool FSkipAbortProc;
    /// <summary>Object disposed</summary>
    protected internal bool Disposed_;
    #endregion
    #region Implementation Of of private/internal methods
    /// <summary>
    /// Callback for Windows.EnumFonts. Returning nonzero keeps the enumeration going.
    /// </summary>
    internal int EnumFontsProc(ref tagLOGFONT LogFont, ref tagTEXTMETRIC TextMetric, uint FontType, IntPtr Data)
    {
      int Result;
      FFontList.Add(LogFont.lfFaceName);
      Result = 1;
      return Result;
    }

/// <summary>checks if the driver is actually on a printing state</summary>
protected internal void CheckPrinting()
{
  if (!FPrinting)
  {
    RpDefine.RaiseError(RpDefine.Trans.Invoke("Invalid method call.  Device is not printing."));
  }
}
// procedure TRPPrinterDevice.CheckPrinting

/// <summary>Checks if the device is not on a printing state</summary>
protected internal void CheckNotPrinting()
{
  if (FPrinting)
  {
    RpDefine.RaiseError(RpDefine.Trans.Invoke("Invalid method call.  Device already printing."));
  }
}
// procedure TRPPrinterDevice.CheckNotPrinting

// Extracts the value of a key from the win.ini buffer
#pragma warning disable 169
protected internal string GetWord(ref StringBuilder Line)
{
  string Result;
  int P;
  string FakedString;

  // The whole line is trimmed, then split at the first comma, and Line keeps only the remainder.
  // For "A,B,C" the result is "A" and Line becomes "B,C". With no comma the whole text is returned
  // and Line is emptied, so repeated calls end on "".
  FakedString = SysUtils.Trim(Line.ToString());
  P = System.Pos(",", FakedString);
  if (P > 0)
  {
    Result = System.Copy(FakedString, 1, P - 1);
    Line = new StringBuilder(System.Copy(FakedString, P + 1, int.MaxValue));
  }
  else
  {
    Result = FakedString;
    Line = new StringBuilder();
  }
  return Result;
}
// function TRPPrinterDevice.GetWord

// finds a printer information on the device list
protected internal int FindPrinter(string Device, string Driver, string Output)
{
  int Result;
  TStrings List;
  int I;
  DeviceDescriptor PrinterInfo;

  Result = -1;
  List = FPrinterList;
  if (List.Count != 0)
  {
    I = 0;
    do {
      PrinterInfo = (DeviceDescriptor) List.get_Objects(I);
      // On NT the list holds one entry per printer with no port, so only the device name is
      // compared. Otherwise each entry is a device/port pair, and both must match.
      if (SysUtils.Win32Platform == Windows.VER_PLATFORM_WIN32_NT)
      {
        if (SysUtils.CompareStr(Device, PrinterInfo.FDeviceName) == 0)
        {
          Result = I;
          break;
        }
      }
      else
      {
        if (SysUtils.CompareStr(Device, PrinterInfo.FDeviceName) == 0 && SysUtils.CompareStr(Output, PrinterInfo.FOutputName) == 0)
        {
          Result = I;
          break;
        }
      }
      I++;
    } while (!(I == List.Count));
  }
  return Result;
}
// function TRPPrinterDevice.FindPrinter

// gets the actual output file
protected internal string GetOutputFile()
{
  string Result;
  Result = FOutputFile;
  return Result;
}
// function TRPPrinterDevice.GetOutputFile

// sets the output file for printers
protected internal void SetOutputFile(string Value)
{
  CheckNotPrinting();
  FOutputFile = Value;
}
// procedure TRPPrinterDevice.SetOutputFile

// gets the actual device index
protected internal int GetDeviceIndex()
{
  int Result;
  if (FDeviceIndex < 0)
  {
    // Forced back to -2 for the same reason, so the SetDeviceIndex(-1) below really runs. If no
    // printer can be opened, the index stays at -2 and InvalidPrinter reports true.
    FDeviceIndex = -2;
    SetDeviceIndex(-1); // Gets the actual printer setting
  }
  Result = FDeviceIndex;
  return Result;
}
// function TRPPrinterDevice.GetDeviceIndex

protected internal void SetDeviceIndex(int Value)
{
  StringBuilder ProfBuf;
  int AuxPrinter;
  string Device, Driver, Port;
  CheckNotPrinting();
  FInvalidPrinter = false; // Let's try again every time
  // Values at or above the printer count, or equal to the current index, are ignored without
  // error.
  if (Value != FDeviceIndex && Printers != null && Value < Printers.Count)
  {
    if (Value < 0)
    {
      ProfBuf = new StringBuilder(256);
      try {
        // The DEVICE entry in the WINDOWS section has the form "device,driver,port". For "A,B,C"
        // the three GetWord calls yield "A", "B" and "C".
        Windows.GetProfileString("WINDOWS", "DEVICE", "", ProfBuf, 256); // Get printer strings
        if (ProfBuf.Length == 0)
        {
          // With no default entry, the last listed printer is used. With an empty list this is -1
          // and no device is opened.
          AuxPrinter = FPrinterList.Count - 1;
        }
        else
        {
          StringBuilder TempBuffer = ProfBuf;
          Device = GetWord(ref TempBuffer);
          Driver = GetWord(ref TempBuffer);
          Port = GetWord(ref TempBuffer);
          AuxPrinter = FindPrinter(Device, Driver, Port);
          if (AuxPrinter < 0)
          {
            AuxPrinter = FPrinterList.Count - 1;
          }
        }
      } finally {
      } // try-finally
    }
    else
    {
      AuxPrinter = Value;
    }
    if (AuxPrinter >= 0)
    {
      OpenDevice(AuxPrinter);
    }
  }
}
// procedure TRPPrinterDevice.SetDeviceIndex

// User and on session cache of Canvas's handle
protected internal IntPtr GetHandle()
{
  IntPtr Result;
  // Assigning State runs SetDeviceState before the DC is returned.
  State = TDeviceState.dsIC;
  Result = DC;
  return Result;
}
// function TRPPrinterDevice.GetHandle

protected internal override TCanvas GetCanvas()
{
  TCanvas Result;
  if (FCanvas == null)
  {
    FCanvas = new TRPPrinterCanvas(this);
  }
  Result = FCanvas;
  return Result;
}
// function TRPPrinterDevice.GetCanvas

// gets the device mode structure of the printer that is being edited. This should not be exposed to the user with write access
protected internal TRpDeviceMode GetDevMode()
{
  TRpDeviceMode Result;
  // Returns null while no valid printer is selected. Otherwise GetDeviceIndex makes sure a device
  // has been opened before the DEVMODE copy is returned.
  if (InvalidPrinter())
  {
    Result = null;
  }
  else
  {
    GetDeviceIndex();
    Result = FRpDeviceMode;
  }
  return Result;
}
// function TRPPrinterDevice.GetDevMode

// gets the driver name of the device
protected internal string GetDriverName()
{
  string Result;
  if (FDriverName != null)
  {
    Result = FDriverName;
  }
  else
  {
    Result = "";
  }
  return Result;
}
// function TRPPrinterDevice.GetDriverName

// gets the output name of the device. Usually command
protected internal string GetOutputName()
{
  string Result;
  if (FOutputName != null)
  {
    Result = FOutputName;
  }
  else
  {
    Result = "";
  }
  return Result;
}
// function TRPPrinterDevice.GetOutputName

// gets the device description of the device name
protected internal string GetDeviceName()
{
  string Result;
  if (FDeviceName != null)
  {
    Result = FDeviceName;
  }
  else
  {
    Result = "";
  }
  return Result;
}
// function TRPPrinterDevice.GetDeviceName

// gets the xdpi of the actual printer
protected internal override int GetXDPI()
{
  int Result;
  State = TDeviceState.dsIC;
  // A reported resolution of 0 is replaced by 100 dpi.
  Result = Windows.GetDeviceCaps(Handle, Windows.LOGPIXELSX);
  if (Result == 0)
  {
    Result = 100; // default 100 dpi
  }
  return Result;
}
// function TRPPrinterDevice.GetXDPI

// gets the ydpi of the actual printer
protected internal override int GetYDPI()
{
  int Result;
  State = TDeviceState.dsIC;
  Result = Windows.GetDeviceCaps(Handle, Windows.LOGPIXELSY);
  if (Result == 0)
  {
    Result = 100; // default 100 dpi
  }
  return Result;
}
// function TRPPrinterDevice.GetYDPI

// gets the recommended waste of the actual printer
protected internal override TRect GetWaste()
{
  TRect Result;
  TPoint IOrigin, ISize;
  State = TDeviceState.dsIC;
  IOrigin.X = Windows.GetDeviceCaps(Handle, Windows.PHYSICALOFFSETX);
  IOrigin.Y = Windows.GetDeviceCaps(Handle, Windows.PHYSICALOFFSETY);
  ISize.X = Windows.GetDeviceCaps(Handle, Windows.PHYSICALWIDTH);
  ISize.Y = Windows.GetDeviceCaps(Handle, Windows.PHYSICALHEIGHT);
  Result.Left = IOrigin.X;
  // Unprintable margins in device pixels. For a physical width of 5100, an offset of 150 and
  // HORZRES 4800, the right margin is 5100-(4800+150)=150.
  Result.Right = ISize.X - (Windows.GetDeviceCaps(Handle, Windows.HORZRES) + IOrigin.X);
  Result.Top = IOrigin.Y;
  Result.Bottom = ISize.Y - (Windows.GetDeviceCaps(Handle, Windows.VERTRES) + IOrigin.Y);
  return Result;
}
// function TRPPrinterDevice.GetWaste

// gets the available bins strings
protected internal override TStrings GetBins()
{
  TStrings Result;
  int I, J;
  int NBins;
  IntPtr BinNamesPtr, BinsPtr;
  object TempObject;
  if (FBinList == null)
  {
    State = TDeviceState.dsIC;
    // The first call, with no buffer, returns the number of bins. Each bin name takes a fixed
    // 48-byte slot and each bin id a 2-byte WORD. With 3 bins that is 144 and 6 bytes.
    NBins = WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_BINNAMES, IntPtr.Zero, IntPtr.Zero);
    FBinList = new TStringList();
    BinNamesPtr = Marshal.AllocHGlobal(NBins * 48);
    BinsPtr = Marshal.AllocHGlobal(NBins * 2);
    try {
      try {
        if (WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_BINNAMES, BinNamesPtr, IntPtr.Zero) >= 0)
        {
          WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_BINS, BinsPtr, IntPtr.Zero);
          for (I = 1; I <= NBins; I++)
          {
            J = Marshal.ReadInt16(BinsPtr, (I - 1) * 2);
            // Each list entry holds the bin name as its text and the bin id as its object.
            // SelectBin and SupportBin read the id back from there.
            FBinList.AddObject(Marshal.PtrToStringAuto(new IntPtr(BinNamesPtr.ToInt64() + (I - 1) * 48)), (object) J);
          }
        }
      } finally {
        Marshal.FreeHGlobal(BinNamesPtr);
        Marshal.FreeHGlobal(BinsPtr);
      } // try-finally
    }
    catch (Exception E)
    {
      // On failure the half-built list is freed and set to null, so the next call enumerates again
      // instead of returning a partial cache.
      TempObject = FBinList;
      SysUtils.FreeAndNil(ref TempObject);
      FBinList = TempObject as TStrings;
      throw;
    } // try-except
  }
  Result = FBinList;
  return Result;
}
// function TRPPrinterDevice.GetBins

// gets the available papers strings
protected internal override TStrings GetPapers()
{
  TStrings Result;
  int I, J;
  int NPapers;
  IntPtr PapersPtr, BinsPtr;
  object TempObject;
  if (FPaperList == null)
  {
    State = TDeviceState.dsIC;
    NPapers = WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_PAPERNAMES, IntPtr.Zero, IntPtr.Zero);
    FPaperList = new TStringList();
    // Each paper name takes a fixed 128-byte slot and each paper id a 2-byte WORD. The third name,
    // for example, starts at offset 256.
    PapersPtr = Marshal.AllocHGlobal(NPapers * 128);
    BinsPtr = Marshal.AllocHGlobal(NPapers * 2);
    try {
      try {
        if (WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_PAPERNAMES, PapersPtr, IntPtr.Zero) >= 0)
        {
          WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_PAPERS, BinsPtr, IntPtr.Zero);
          for (I = 1; I <= NPapers; I++)
          {
            J = Marshal.ReadInt16(BinsPtr, (I - 1) * 2);
            FPaperList.AddObject(Marshal.PtrToStringAuto(new IntPtr(PapersPtr.ToInt64() + (I - 1) * 128)), (object) J);
          }
        }
      } finally {
        Marshal.FreeHGlobal(PapersPtr);
        Marshal.FreeHGlobal(BinsPtr);
      } // try-finally
    }
    catch (Exception E)
    {
      TempObject = FPaperList;
      SysUtils.FreeAndNil(ref TempObject);
      FPaperList = TempObject as TStrings;
      throw;
    } // try-except
  }
  Result = FPaperList;
  return Result;
}
// function TRPPrinterDevice.GetPapers

// gets all the available fontstyles of the actual device
protected internal override TStrings GetFonts()
{
  TStrings Result;
  if (FFontList == null)
  {
    State = TDeviceState.dsIC;
    FFontList = new TStringList();
    try {
      // EnumFontsProc adds one face name per callback and returns 1 so enumeration continues. The
      // list is built once and kept.
      Windows.EnumFonts(DC, IntPtr.Zero, new TFNOldFontEnumProc(EnumFontsProc), 0);
    }
    catch (Exception E)
    {
      object TempObject = FFontList;
      SysUtils.FreeAndNil(ref TempObject);
      FFontList = TempObject as TStrings;
      throw;
    } // try-except
  }
  Result = FFontList;
  return Result;
}
// function TRPPrinterDevice.GetFonts

// gets all the available printers
protected internal override TStrings GetPrinters()
{
  TStrings Result;
  int I;
  uint IError;
  uint RequiredSize;
  uint ThisLevel;
  IntPtr PrintersInfo;
  uint NPrinters;
  uint Index;
  string DevName;
  StringBuilder Ports;
  string Port;
  object TempObject;
  if (FPrinterList == null)
  {
    FPrinterList = new TStringList();
    try {
      if (SysUtils.Win32Platform == Windows.VER_PLATFORM_WIN32_NT)
      {
        ThisLevel = 4;
        IError = 6;
      }
      else
      {
        ThisLevel = 5;
        IError = 2;
      }
      RequiredSize = 0;
      // This first call passes no buffer and only asks for the size needed. A size of 0 leaves the
      // list empty.
      WinSpool.EnumPrinters(IError, IntPtr.Zero, ThisLevel, IntPtr.Zero, 0, out RequiredSize, out NPrinters);
      if (RequiredSize != 0)
      {
        PrintersInfo = Marshal.AllocHGlobal((int) RequiredSize);
        try {
          if (WinSpool.EnumPrinters(IError, IntPtr.Zero, ThisLevel, PrintersInfo, RequiredSize, out RequiredSize, out NPrinters) != false)
          {
            int SizePrinterInfo = Marshal.SizeOf(typeof(_PRINTER_INFO_4));
            I = 0;
            for (Index = 0; Index < NPrinters; Index++)
            {
              if (SysUtils.Win32Platform == Windows.VER_PLATFORM_WIN32_NT)
              {
                // The printer name is the first pointer field of the info record, and records are
                // stepped by the record size.
                DevName = Marshal.PtrToStringAuto(Marshal.ReadIntPtr(PrintersInfo, I));
                FPrinterList.AddObject(DevName, new DeviceDescriptor(DevName, null, null));
                I += SizePrinterInfo;
              }
              else
              {
                DevName = Marshal.PtrToStringAuto(Marshal.ReadIntPtr(PrintersInfo, I));
                // At level 5 the port field follows the name pointer. Its text is a
                // comma-separated port list.
                Ports = new StringBuilder(Marshal.PtrToStringAuto(Marshal.ReadIntPtr(PrintersInfo, I + IntPtr.Size)));
                Port = GetWord(ref Ports);
                while (Port.Length > 0)
                {
                  // One entry "Device on Port" is added per port. A printer with no port gets no
                  // entry on this path.
                  FPrinterList.AddObject(SysUtils.Format("%s on %s", new object[] {DevName, Port}), new DeviceDescriptor(DevName, null, Port));
                  Port = GetWord(ref Ports);
                }
                I += Marshal.SizeOf(typeof(_PRINTER_INFO_5));
              }
            }
          }
        } finally {
          Marshal.FreeHGlobal(PrintersInfo);
        } // try-finally
      }
    }
    catch (Exception E)
    {
      TempObject = FPrinterList;
      SysUtils.FreeAndNil(ref TempObject);
      FPrinterList = TempObject as TStrings;
      throw;
    } // try-except
  }
  Result = FPrinterList;
  return Result;
}
// function TRPPrinterDevice.GetPrinters

// gets the actual orientation
protected internal override TOrientation GetOrientation()
{
  TOrientation Result;
  State = TDeviceState.dsIC;
  if (DevMode != null)
  {
    // The DEVMODE value is 1 for portrait and 2 for landscape, while TOrientation counts from 0,
    // hence the minus one. The printer is not queried.
    Result = (TOrientation) (DevMode.dmOrientation - 1); // Do not read the printer
  }
  else
  {
    Result = TOrientation.poPortrait;
  }
  return Result;
}
// function TRPPrinterDevice.GetOrientation

protected internal override void SetOrientation(TOrientation Value)
{
  // Inverse of GetOrientation: poPortrait (0) is stored as 1 and poLandscape (1) as 2.
  DevMode.dmOrientation = (short) ((sbyte) Value + 1);
}
// procedure TRPPrinterDevice.SetOrientation

// gets the maximum copies available for the current printer
protected internal override int GetMaxCopies()
{
  int Result;
  if (InvalidPrinter())
  {
    Result = 1;
  }
  else
  {
    State = TDeviceState.dsIC;
    Result = WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_COPIES, IntPtr.Zero, IntPtr.Zero);
  }
  return Result;
}
// function TRPPrinterDevice.GetMaxCopies

protected internal override void SetCopies(int Value)
{
  CheckNotPrinting();
  DevMode.dmCopies = (short) Value;
}
// procedure TRPPrinterDevice.SetCopies

// gets the copies from the devmode structure
protected internal override int GetCopies()
{
  int Result;
  if (DevMode != null)
  {
    Result = DevMode.dmCopies;
    // A stored copy count of 0 is reported as 1.
    if (Result == 0)
    {
      Result = 1;
    }
  }
  else
  {
    Result = 1;
  }
  return Result;
}
// function TRPPrinterDevice.GetCopies

protected internal override void SetDuplex(TDuplex Value)
{
  CheckNotPrinting();
  // TDuplex counts from 0 and DEVMODE from 1, so dupSimplex is stored as 1.
  DevMode.dmDuplex = (short) ((sbyte) Value + 1);
}
// procedure TRPPrinterDevice.SetDuplex

protected internal override TDuplex GetDuplex()
{
  TDuplex Result;
  if (DevMode != null)
  {
    // Only the DEVMODE duplex values 1 to 3 (simplex, vertical, horizontal) map onto TDuplex. Any
    // other stored value reads as simplex.
    if (DevMode.dmDuplex >= 1 && DevMode.dmDuplex < 4)
    {
      Result = (TDuplex) (DevMode.dmDuplex - 1);
    }
    else
    {
      Result = TDuplex.dupSimplex;
    }
  }
  else
  {
    Result = TDuplex.dupSimplex;
  }
  return Result;
}
// function TRPPrinterDevice.GetDuplex

protected internal override void SetCollate(bool Value)
{
  CheckNotPrinting();
  if (Value)
  {
    DevMode.dmCollate = Windows.DMCOLLATE_TRUE;
  }
  else
  {
    DevMode.dmCollate = Windows.DMCOLLATE_FALSE;
  }
}
// procedure TRPPrinterDevice.SetCollate

protected internal override bool GetCollate()
{
  bool Result;
  if (DevMode != null)
  {
    Result = DevMode.dmCollate == Windows.DMCOLLATE_TRUE;
  }
  else
  {
    Result = false;
  }
  return Result;
}
// function TRPPrinterDevice.GetCollate

protected internal override int GetPageHeight()
{
  int Result;
  State = TDeviceState.dsIC;
  // Pending DEVMODE changes are applied first, so the height reflects the current orientation and
  // paper.
  ResetHandle(false);
  Result = Windows.GetDeviceCaps(DC, Windows.VERTRES);
  return Result;
}
// function TRPPrinterDevice.GetPageHeight

#pragma warning restore 169
protected internal override int GetPageWidth()
{
  int Result;
  State = TDeviceState.dsIC;
  ResetHandle(false);
  Result = Windows.GetDeviceCaps(DC, Windows.HORZRES);
  return Result;
}
// function TRPPrinterDevice.GetPageWidth

public TRpPrinterDevice()
{
  // -2 marks "not initialised yet". It must differ from -1, the request for the default printer,
  // or SetDeviceIndex(-1) would see an equal value and do nothing.
  FDeviceIndex = -2;  // This way I know that the printer device index has not been inited
    // Init here certain data
  FRpDeviceMode = new TRpDeviceMode();
  FRpDeviceMode.Device = this;
}
  #endregion

  #region IDispose

  /// <summary>IDispose Interface implementation. Disposes all inner structures</summary>
  public virtual void Dispose()
  {
    if (!Disposed_)
    {
      // State is set to dsNone before CloseDevice. Disposed_ makes further calls do nothing.
      State = TDeviceState.dsNone;
      CloseDevice();
      int I;
      object TempObject1;
      if (FPrinterList != null)
      {
        int TempValue1 = 1;
        I = FPrinterList.Count;
        int TempValue1Dn = TempValue1;
        if (I >= TempValue1Dn)
        {
          I++;
          do {
            // Each DeviceDescriptor stored as a list object is freed before the list itself.
            TObjectHelper.Free(FPrinterList.get_Objects(TempValue1 - 1));
            TempValue1++;
          }
          while (!(TempValue1 == I));
        }
        TempObject1 = FPrinterList;
        SysUtils.FreeAndNil(ref TempObject1);
        FPrinterList = TempObject1 as TStrings;
      }
      object TempObject = FCanvas;
      SysUtils.FreeAndNil(ref TempObject);
      FCanvas = TempObject as TCanvas;
      TempObject1 = FRpDeviceMode;
      SysUtils.FreeAndNil(ref TempObject1);
      FRpDeviceMode = TempObject1 as TRpDeviceMode;
      Disposed_ = true;
    }
  }
  #endregion

  // saves the actual orientation to the printer, paper, bins or duplex settings changed on the devide
  // you should call this method before diaplaying any dialogs that change the printer setting
  public void SaveToPrinter()
  {
    if (!string.IsNullOrEmpty(FDeviceName))
    {
      TPrinter temp;
      temp = Elrevia.Vcl.Units.Printers.Printer();
      // FDevMode is handed over together with the device, driver and port names. The device is
      // then closed.
      temp.SetPrinter(FDeviceName, FDriverName, FOutputName, FDevMode);
      CloseDevice();
    }
  }
  // SaveToPrinter

  // loads the previously saved information of the printers during SaveToPrinter
  public void LoadFromPrinter()
  {
    string Driver = null, Output = null, Port = null;
    IntPtr DMode = IntPtr.Zero;

    try {
      // The first value returned is passed to SelectPrinter as the printer name, with an exact
      // match.
      Elrevia.Vcl.Units.Printers.Printer().GetPrinter(ref Driver, ref Output, ref Port, ref DMode);
      // The flag is set on both sides of the selection so that it is true when this method
      // returns, and the next ResetHandle applies the loaded settings.
      DevModeChanged = true;
      SelectPrinter(Driver, true);
      DevModeChanged = true;
    } finally {
    } // try-finally
  }
  // LoadFromPrinter

  // UVCL Calls Methods To access Printer Setup and Printer Dialogs
  /// <summary>Print Setup dialog elrevia type</summary>
  public bool PrinterSetupDialog()
  {
    bool Result;
      // Print Setup dialog elrevia type
    TPrinterSetupDialog PrinterSetupDialog;

    State = TDeviceState.dsIC;
    Result = false;
    // The current device settings are pushed into the shared VCL printer and the device is closed,
    // so the dialog edits those settings. They are read back only when the dialog returns true.
    SaveToPrinter();
    PrinterSetupDialog = new TPrinterSetupDialog((Component) null);
    try {
      if (PrinterSetupDialog.Execute())
      {
        LoadFromPrinter();
        Result = true;
      }
    } finally {
      PrinterSetupDialog.Free();
    } // try-finally
    return Result;
  }
  // function TRPPrinterDevice.PrinterSetupDialog

  /// <summary>UVCL Calls Methods To access Printer Setup and Printer Dialogs</summary>
  public bool PrintDialog(ref TPrintDialogRec PrintDialogRec)
  {
    bool Result;
    Result = false;
    return Result;
  }
  // function TRPPrinterDevice.PrintDialog

  // does a simple print dialog
  public bool SimplePrintDialog(ref int FirstPage, ref int LastPage)
  {
    bool Result;
    TPrintDialogRec PrintDialogRec;

    PrintDialogRec.Collate = Collate;
    PrintDialogRec.Copies = Copies;
    PrintDialogRec.FromPage = FirstPage;
    PrintDialogRec.ToPage = LastPage;
    PrintDialogRec.MinPage = 1;
    PrintDialogRec.MaxPage = LastPage;
    PrintDialogRec.Options = TPrintDialogOptions.poPageNums | TPrintDialogOptions.poWarning;
    PrintDialogRec.PrintToFile = false;
    PrintDialogRec.PrintRange = TPrintRange.prAllPages;
    Result = PrintDialog(ref PrintDialogRec);
    Collate = PrintDialogRec.Collate;
    // SetCopies calls CheckNotPrinting, so this method must not run during a job.
    SetCopies(PrintDialogRec.Copies);
    if (PrintDialogRec.PrintRange == TPrintRange.prPageNums)
    {
      FirstPage = PrintDialogRec.FromPage;
      LastPage = PrintDialogRec.ToPage;
    }
    else
    {
      if (PrintDialogRec.PrintRange == TPrintRange.prAllPages)
      {
        // "All pages" becomes the range 1 to 9999.
        FirstPage = 1;
        LastPage = 9999;
      }
    }
    return Result;
  }
  // function TRPPrinterDevice.SimplePrintDialog

  public void ResetHandle(bool Force)
  {
    // Acts only in the dsIC state with a pending change, or when forced. Between pages State is
    // dsDC, so NewPage and NewPageSelect pass true.
    if ((State == TDeviceState.dsIC && DevModeChanged) || Force)
    {
      // The flag is cleared first. Settings are copied out of the unmanaged FDevMode block, handed
      // to ResetDC, and written back into the same block. The canvas is released before the reset
      // and recovered after it.
      DevModeChanged = false;
      ReleaseCanvas();
      IntPtr TempPinned0 = FDevMode;
      _devicemode TempDevMode = (_devicemode) Marshal.PtrToStructure(TempPinned0, typeof(_devicemode));
      Windows.ResetDC(DC, ref TempDevMode);
      Marshal.StructureToPtr(TempDevMode, TempPinned0, true);
      RecoverCanvas();
    }
  }
  // procedure TRPPrinterDevice.ResetHandle

  /// <summary>Gets the exact width of the text to be printer using the actual output selected</summary>
  public override int TextWidth(string Value)
  {
    int Result;
    TSize TextExtents;
    if (string.IsNullOrEmpty(Value))
    {
      // Never returns 0: empty text and a zero measured width both give 1.
      Result = 1;
    }
    else
    {
      Windows.GetTextExtentPoint32(Handle, Value, Value.Length, out TextExtents);
      if (TextExtents.cx == 0)
      {
        TextExtents.cx = 1;
      }
      Result = TextExtents.cx;
    }
    return Result;
  }
  // function TRPPrinterDevice.TextWidth

// starts a document (Basically a print job)
public override void BeginDoc()
{
  BeginDocSelect();
  Windows.StartPage(DC);
  OnPage = true;
}
// procedure TRPPrinterDevice.BeginDoc

public override void BeginDocSelect()
{
  CheckNotPrinting();
  // Runs while the state is still whatever it was before, so pending settings can be applied. Once
  // State is dsDC, ResetHandle(false) no longer acts.
  ResetHandle(false);
  State = TDeviceState.dsDC;
  FPrinting = true;
  FAborted = false;
  Canvas.Refresh();
  // The document name is passed with an explicit terminating null character.
  string TmpStr = Title + "\0";
  _DOCINFO DocInfo;
  DocInfo.cbSize = Marshal.SizeOf(typeof(_DOCINFO));
  DocInfo.lpszDocName = TmpStr;
  DocInfo.lpszOutput = FOutputFile;
  DocInfo.lpszDatatype = "";
  DocInfo.fwType = 0;
  Windows.StartDoc(DC, ref DocInfo);
  // No page is open yet. BeginDoc starts one itself; callers of BeginDocSelect start it through
  // NewPageSelect.
  OnPage = false;
}
// procedure TRPPrinterDevice.BeginDocSelect

// ends a document (Basically a print job)
public override void EndDoc()
{
  CheckPrinting();
  if (OnPage)
  {
    Windows.EndPage(DC);
  }
  if (!Aborted)
  {
    Windows.EndDoc(DC);
  }
  State = TDeviceState.dsNone;
  FPrinting = false;
  FAborted = false;
  // Assigning OutputFile goes through SetOutputFile, which calls CheckNotPrinting. So FPrinting
  // has to be cleared above before this line.
  OutputFile = "";
}
// procedure TRPPrinterDevice.EndDoc

// aborts a document (Basically a print job)
public override void Abort()
{
  CheckPrinting();
  Windows.AbortDoc(DC);
  // FAborted is set before EndDoc so that EndDoc skips Windows.EndDoc for a job already ended by
  // AbortDoc.
  FAborted = true;
  EndDoc();
}
// procedure TRPPrinterDevice.Abort

// Finishes the actual page and starts a new one. If the orientation or paper or any setting has changed then, it selects the new setting. Useful to avoid multiple callings to newpage and begindoc like TCanvas
public override void NewPage()
{
  CheckPrinting();
  Windows.EndPage(DC);
  if (DevModeChanged)
  {
    // The reset happens after EndPage and before the next StartPage, so the changed orientation,
    // paper or bin applies to the following page.
    ResetHandle(true);
  }
  Windows.StartPage(DC);
}
// procedure TRPPrinterDevice.NewPage

// newpage with a condition to start a new page
public override void NewPageSelect(bool PageValid)
{
  CheckPrinting();
  if (OnPage)
  {
    Windows.EndPage(DC);
  }
  if (DevModeChanged)
  {
    ResetHandle(true);
  }
  else
  {
    FCanvas.Refresh(); // Set the actual style of the canvas    
  }
  if (PageValid)
  {
    Windows.StartPage(DC);
  }
  // OnPage records whether a page is open, so EndDoc and the next NewPageSelect only call EndPage
  // for a page that was started.
  OnPage = PageValid;
}
// procedure TRPPrinterDevice.NewPageSelect

// sets the bin to be used for fiture prints
protected internal override void SetBin(int BinNum)
{
  RpDevice.RPDev().DevMode.dmDefaultSource = (short) BinNum;
  // 0x200 is the DM_DEFAULTSOURCE bit, which marks dmDefaultSource as valid. DevModeChanged makes
  // the next ResetHandle apply it.
  RpDevice.RPDev().DevMode.dmFields = RpDevice.RPDev().DevMode.dmFields | 0x200;
  RpDevice.RPDev().DevModeChanged = true;
}
// procedure TRPPrinterDevice.SetBin

// Passes the string requesting a bin selection
public override bool SelectBin(string BinName, bool Exact)
{
  bool Result;
  GetBins();
  Result = false;
  int TempValue2 = 1;
  int I;
  int TempValue2Dn = FBinList.Count;
  int TempValue3 = TempValue2;
  if (TempValue2Dn >= TempValue3)
  {
    TempValue2Dn++;
    do {
      if (Exact)
      {
        Result = string.Compare(FBinList.get_Strings(TempValue2 - 1), BinName) == 0;
      }
      else
      {
        // Inexact matching succeeds when BinName occurs, ignoring case, within a listed bin name.
        // The first match wins.
        Result = RpDefine.RavePos(RpDefine.RaveUpperCase(BinName), RpDefine.RaveUpperCase(FBinList.get_Strings(TempValue2 - 1))) > 0;
      }
      if (Result)
      {
        I = (int) FBinList.get_Objects(TempValue2 - 1);
        // A matching bin still yields false when no DEVMODE is available.
        if (DevMode != null)
        {
          DevMode.dmDefaultSource = (short) I;
        }
        else
        {
          Result = false;
        }
        break;
      }
      TempValue2++;
    }
    while (!(TempValue2 == TempValue2Dn));
  }
  return Result;
}
// function TRPPrinterDevice.SelectBin

// Passes the string requesting a paper selection
public override bool SelectPaper(string PaperName, bool Exact)
{
  bool Result;
  CheckNotPrinting();
  GetPapers();
  Result = false;
  int TempValue4 = 1;
  int I;
  int TempValue4Dn = FPaperList.Count;
  int TempValue5 = TempValue4;
  if (TempValue4Dn >= TempValue5)
  {
    TempValue4Dn++;
    do {
      if (Exact)
      {
        Result = string.Compare(FPaperList.get_Strings(TempValue4 - 1), PaperName) == 0;
      }
      else
      {
        Result = RpDefine.RavePos(RpDefine.RaveUpperCase(PaperName), RpDefine.RaveUpperCase(FPaperList.get_Strings(TempValue4 - 1))) > 0;
      }
      if (Result)
      {
        I = (int) FPaperList.get_Objects(TempValue4 - 1);
        if (DevMode != null)
        {
          DevMode.dmPaperSize = (short) I;
        }
        else
        {
          Result = false;
        }
        break;
      }
      TempValue4++;
    }
    while (!(TempValue4 == TempValue4Dn));
  }
  return Result;
}
// function TRPPrinterDevice.SelectPaper

// Passes the string requestiong a device selection
public bool SelectPrinter(string PrinterName, bool Exact)
{
  bool Result;
  DeviceDescriptor PInfo;

  CheckNotPrinting();
  GetPrinters();
  Result = false;
  int TempValue6 = 1;
  int TempValue6Dn = FPrinterList.Count;
  int TempValue7 = TempValue6;
  if (TempValue6Dn >= TempValue7)
  {
    TempValue6Dn++;
    do {
      PInfo = FPrinterList.get_Objects(TempValue6 - 1) as DeviceDescriptor;
      if (Exact)
      {
        // An exact name containing " on " is matched case-insensitively within "Device on Output".
        // Without it, the device name must be equal, case included.
        if (System.Pos(" on ", PrinterName) > 0)
        {
          Result = RpDefine.RavePos(RpDefine.RaveUpperCase(PrinterName), RpDefine.RaveUpperCase(PInfo.FDeviceName + " on " + PInfo.FOutputName)) > 0;
        }
        else
        {
          Result = string.Compare(PInfo.FDeviceName, PrinterName) == 0;
        }
      }
      else
      {
        // Inexact matching looks for the requested name, case-insensitively, inside "Device on
        // Output". The first match wins.
        Result = RpDefine.RavePos(RpDefine.RaveUpperCase(PrinterName), RpDefine.RaveUpperCase(PInfo.FDeviceName + " on " + PInfo.FOutputName)) > 0;
      }
      if (Result)
      {
        SetDeviceIndex(TempValue6 - 1);
        break;
      }
      TempValue6++;
    }
    while (!(TempValue6 == TempValue6Dn));
  }
  return Result;
}
// function TRPPrinterDevice.SelectPrinter

// Pass the parameter to get the minimum and maximum non standard paper size
public override void GetCustomExtents(ref TPoint MinExtent, ref TPoint MaxExtent)
{
  int I;

  I = WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_MINEXTENT, IntPtr.Zero, IntPtr.Zero);
  // -1 means no information. The minimum then falls back to 1 and the maximum to 32767.
  if (I == -1)
  {
    MinExtent.X = 1;
    MinExtent.Y = 1;
  }
  else
  {
    // The low word is the width and the high word the height. A result of 0x00C80064 gives X=100
    // and Y=200, in the tenths of a millimetre DeviceCapabilities uses for extents.
    MinExtent.X = (ushort) I;
    MinExtent.Y = Windows.HiWord((uint) I);
  }
  // A zero height takes the width value.
  if (MinExtent.Y == 0)
  {
    MinExtent.Y = MinExtent.X;
  }
  I = WinSpool.DeviceCapabilities(FDeviceName, FOutputName, Windows.DC_MAXEXTENT, IntPtr.Zero, IntPtr.Zero);
  if (I == -1)
  {
    MaxExtent.X = 32767;
    MaxExtent.Y = 32767;
  }
  else
  {
    MaxExtent.X = (ushort) I;
    MaxExtent.Y = Windows.HiWord((uint) I);
  }
  if (MaxExtent.Y == 0)
  {
    MaxExtent.Y = MaxExtent.X;
  }
}
// procedure TRPPrinterDevice.GetCustomExtents

// Pass the parameter to set the new paper size  Pass 0 on width and height to force a standard paper. Use ONLY PAPER_ constants
public override bool SetPaperSize(int Size, int Width, int Height)
{
  bool Result;
  TPoint MinExtent = default(TPoint), MaxExtent = default(TPoint);
  CheckNotPrinting();
  Result = false;
  if (DevMode != null)
  {
    if (Width != 0 && Height != 0)
    {
      // A custom size is written only when it differs from the current one and lies within the
      // printer's extents. Asking again for the same custom size returns true without changes.
      if (DevMode.dmPaperSize != Windows.DMPAPER_USER || DevMode.dmPaperWidth != Width || DevMode.dmPaperLength != Height)
      {
        GetCustomExtents(ref MinExtent, ref MaxExtent);
        if (Width >= MinExtent.X && Width <= MaxExtent.X && Height >= MinExtent.Y && Height <= MaxExtent.Y)
        {
          DevMode.dmPaperSize = Windows.DMPAPER_USER;
          DevMode.dmPaperWidth = (short) Width;
          DevMode.dmPaperLength = (short) Height;
          Result = true;
        }
      }
      else
      {
        Result = true;
      }
    }
    else
    {
      // A standard size must appear in the printer's paper list. The custom width and length are
      // then cleared to 0.
      if (SupportPaper(Size))
      {
        DevMode.dmPaperSize = (short) Size;
        DevMode.dmPaperWidth = 0;
        DevMode.dmPaperLength = 0;
        Result = true;
      }
    }
  }
  return Result;
}
// function TRPPrinterDevice.SetPaperSize

// Determins if a printer is installed an available
public bool InvalidPrinter()
{
  bool Result;
  // Reading DeviceIndex may open the default printer. The result is kept in FInvalidPrinter, so
  // once it is true it stays true until SetDeviceIndex clears it.
  Result = !(!FInvalidPrinter && Printers != null && (Printers.Count > 0 && DeviceIndex >= 0));
  FInvalidPrinter = Result;
  return Result;
}
// InvalidPrinter

// Determines if the device mode has the ability of the desired bin
public override bool SupportBin(int BinNum)
{
  bool Result;
  // The dmFields bit 0x200 (DM_DEFAULTSOURCE) must be set, otherwise no bin counts as supported.
  // The bin number is compared with the ids stored as objects in the bin list.
  if ((DevMode != null) && (DevMode.dmFields & 0x200) > 0)
  {
    GetBins();
    Result = false;
    int TempValue8 = 1;
    int TempValue8Dn = FBinList.Count;
    int TempValue9 = TempValue8;
    if (TempValue8Dn >= TempValue9)
    {
      TempValue8Dn++;
      do {
        Result = (int) FBinList.get_Objects(TempValue8 - 1) == BinNum;
        if (Result)
        {
          break;
        }
        TempValue8++;
      }
      while (!(TempValue8 == TempValue8Dn));
    }
  }
  else
  {
    Result = false;
  }
  return Result;
}
// function TRPPrinterDevice.SupportBin

// Determines if the device mode has the ability of the desired paper
public override bool SupportPaper(int PaperNum)
{
  bool Result;
  // The dmFields bit 0x2 (DM_PAPERSIZE) must be set. The paper number is compared with the DMPAPER
  // ids stored in the paper list.
  if ((DevMode != null) && (DevMode.dmFields & 0x2) > 0)
  {
    GetPapers();
    Result = false;
    int TempValue10 = 1;
    int TempValue10Dn = FPaperList.Count;
    int TempValue11 = TempValue10;
    if (TempValue10Dn >= TempValue11)
    {
      TempValue10Dn++;
      do {
        Result = (int) FPaperList.get_Objects(TempValue10 - 1) == PaperNum;
        if (Result)
        {
          break;
        }
        TempValue10++;
      }
      while (!(TempValue10 == TempValue10Dn));
    }
  }
  else
  {
    Result = false;
  }
  return Result;
}
// function TRPPrinterDevice.SupportPaper

// Determina if the device supports orientation
public override bool SupportOrientation()
{
  bool Result;
  // 0x1 is the DM_ORIENTATION bit of dmFields.
  Result = !(DevMode == null || (DevMode.dmFields & 0x1) <= 0);
  return Result;
}
// function TRPPrinterDevice.SupportOrientation

// Determines if the device has the ability to use duplex
public override bool SupportDuplex()
{
  bool Result;
  // 0x1000 is the DM_DUPLEX bit of dmFields.
  Result = !(DevMode == null || (DevMode.dmFields & 0x1000) <= 0);
  return Result;
}
// function TRPPrinterDevice.SupportDuplex

// Determins if the device has the ability of collate
public override bool SupportCollate()
{
  bool Result;
  // 0x8000 is the DM_COLLATE bit of dmFields.
  Result = !(DevMode == null || (DevMode.dmFields & 0x8000) <= 0);
  return Result;
}

  #region Properties
  [Browsable(false)]
  public int SetupBin
  {
    get
    {
      int Result = FSetupBin;
      return Result;
    }
    set
    {
      // SetupBin
      FSetupBin = value;
    }
  }

  [Browsable(false)]
  public bool IgnoreNDRBin
  {
    get
    {
      bool Result = FIgnoreNDRBin;
      return Result;
    }
    set
    {
      // IgnoreNDRBin
      FIgnoreNDRBin = value;
    }
  }

  [Browsable(false)]
  public string OutputFile
  {
    get
    {
      string Result = GetOutputFile();
      return Result;
    }
    set
    {
      // OutputFile
      SetOutputFile(value);
    }
  }

  [Browsable(false)]
  public string Device
  {
    get
    {
      string Result = GetDeviceName();
      return Result;
    }
  }

  [Browsable(false)]
  public string Driver
  {
    get
    {
      string Result = GetDriverName();
      return Result;
    }
  }

  [Browsable(false)]
  public string Output
  {
    get
    {
      string Result = GetOutputName();
      return Result;
    }
  }

  [Browsable(false)]
  public TRpDeviceMode DevMode
  {
    get
    {
      TRpDeviceMode Result = GetDevMode();
      return Result;
    }
  }

  [Browsable(false)]
  public IntPtr Handle
  {
    get
    {
      IntPtr Result = GetHandle();
      return Result;
    }
  }

  [Browsable(false)]
  public int DeviceIndex
  {
    get
    {
      int Result = GetDeviceIndex();
      return Result;
    }
    set
    {
      // DeviceIndex
      SetDeviceIndex(value);
    }
  }

  [Browsable(false)]
  public TDeviceState State
  {
    get
    {
      TDeviceState Result = FDeviceState;
      return Result;
    }
    set
    {
      // State
      SetDeviceState(value);
    }
  }

  [Browsable(false)]
  public bool DevModeChanged
  {
    get
    {
      bool Result = FDevModeChanged;
      return Result;
    }
    set
    {
      // DevModeChanged
      FDevModeChanged = value;
    }
  }

  [Browsable(false)]
  public int AbortDelay
  {
    get
    {
      int Result = FAbortDelay;
      return Result;
    }
    set
    {
      // AbortDelay
      FAbortDelay = value;
    }
  }

  [Browsable(false)]
  public bool SkipAbortProc
  {
    get
    {
      bool Result = FSkipAbortProc;
      return Result;
    }
    set
    {
      // SkipAbortProc
      FSkipAbortProc = value;
    }
  }
  #endregion
}
  #endregion

}
