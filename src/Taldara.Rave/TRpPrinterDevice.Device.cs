using System;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
  // The device-state part of TRPPrinterDevice: opening a printer of the list (its DEVMODE), the
  // information/device context the State property switches between, and keeping the canvas's font,
  // brush and pen across a context reset.
  public partial class TRpPrinterDevice
  {
    /// <summary>Selects printer Index of the printer list: its names and a DEVMODE block of its own (FDevMode).</summary>
    protected internal void OpenDevice(int Index)
    {
      DeviceDescriptor Info;
      int Size;

      CloseDevice();
      Info = (DeviceDescriptor) Printers.get_Objects(Index);
      Size = WinSpool.DocumentProperties(IntPtr.Zero, IntPtr.Zero, Info.FDeviceName, IntPtr.Zero, IntPtr.Zero, 0);
      if (Size <= 0)
      {
        FInvalidPrinter = true;
        return;
      }
      FDeviceName = Info.FDeviceName;
      FDriverName = Info.FDriverName;
      FOutputName = Info.FOutputName;
      FDevMode = Marshal.AllocHGlobal(Size);
      WinSpool.DocumentProperties(IntPtr.Zero, IntPtr.Zero, FDeviceName, FDevMode, IntPtr.Zero, WinSpool.DM_OUT_BUFFER);
      FDeviceIndex = Index;
      FDevModeChanged = false;
    }

    /// <summary>Drops the context, the DEVMODE and the lists that belong to the selected printer.</summary>
    protected internal void CloseDevice()
    {
      SetDeviceState(TDeviceState.dsNone);
      if (FDevMode != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(FDevMode);
        FDevMode = IntPtr.Zero;
      }
      FBinList = null;
      FPaperList = null;
      FFontList = null;
      FDeviceName = null;
      FDriverName = null;
      FOutputName = null;
      FDeviceIndex = -2;
    }

    /// <summary>
    /// dsNone deletes the context; dsIC makes an information context and dsDC a device context from
    /// the DEVMODE. A device context answers for an information context too, so asking for dsIC
    /// while printing keeps it.
    /// </summary>
    protected internal void SetDeviceState(TDeviceState Value)
    {
      if (Value == FDeviceState || (Value == TDeviceState.dsIC && FDeviceState == TDeviceState.dsDC))
      {
        return;
      }
      if (Value != TDeviceState.dsNone && FDevMode == IntPtr.Zero)
      {
        GetDeviceIndex();
        if (FDevMode == IntPtr.Zero)
        {
          return;
        }
      }
      ReleaseCanvas();
      if (DC != IntPtr.Zero)
      {
        Windows.DeleteDC(DC);
        DC = IntPtr.Zero;
      }
      FDeviceState = Value;
      if (Value == TDeviceState.dsIC)
      {
        DC = Windows.CreateIC(FDriverName, FDeviceName, IntPtr.Zero, FDevMode);
      }
      else if (Value == TDeviceState.dsDC)
      {
        DC = Windows.CreateDC(FDriverName, FDeviceName, IntPtr.Zero, FDevMode);
      }
      if (DC != IntPtr.Zero)
      {
        RecoverCanvas();
      }
    }

    /// <summary>Keeps the canvas's font, brush and pen and detaches the canvas from the context.</summary>
    protected internal void ReleaseCanvas()
    {
      if (FCanvas == null || !CanvasActive)
      {
        return;
      }
      SaveFont = new TFontBuf();
      SaveFont.Assign(FCanvas.Font);
      SaveBrush = new TBrushBuf();
      SaveBrush.Assign(FCanvas.Brush);
      SavePen = new TPenBuf();
      SavePen.Assign(FCanvas.Pen);
      FCanvas.Handle = IntPtr.Zero;
      CanvasActive = false;
    }

    /// <summary>Attaches the canvas to the current context and gives it back the kept font, brush and pen.</summary>
    protected internal void RecoverCanvas()
    {
      if (FCanvas == null)
      {
        return;
      }
      FCanvas.Handle = DC;
      if (SaveFont != null)
      {
        FCanvas.Font.Assign(SaveFont);
        FCanvas.Brush.Assign(SaveBrush);
        FCanvas.Pen.Assign(SavePen);
        SaveFont = null;
        SaveBrush = null;
        SavePen = null;
      }
      CanvasActive = true;
    }
  }
}
