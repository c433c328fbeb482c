// Stand-in for the gdi32.dll printer calls (and kernel32 GetProfileString) of the report engine's own
// Windows unit (018 Elrevia.Vcl.Units.CommDlg.cs): there is no printer driver here, so a printer device
// context is the page printer of TPrinter (stubs/printers/TPrinter.cs). Its number is the handle of the
// printer's TCanvas, so a canvas set onto the context draws on the printer's page bitmap; the pages are
// written as PNG files. Text is measured with System.Drawing at the printer's resolution.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Text;

namespace Elrevia.Vcl.Units
{
	internal sealed partial class Windows
	{
		static readonly Dictionary<IntPtr, TPrinter> PrinterDCs = new Dictionary<IntPtr, TPrinter>();

		static TPrinter PrinterOf(IntPtr DC)
		{
			TPrinter Printer;
			lock (PrinterDCs)
				PrinterDCs.TryGetValue(DC, out Printer);
			return Printer;
		}

		internal static partial IntPtr CreateDC(string lpszDriver, string lpszDevice, IntPtr lpszOutput, IntPtr lpdvmInit)
		{
			if (lpszDevice != TPrinter.PrinterName)
				return IntPtr.Zero;
			TPrinter Printer = new TPrinter();
			if (lpdvmInit != IntPtr.Zero)
				Printer.DevMode = (_devicemode)Marshal.PtrToStructure(lpdvmInit, typeof(_devicemode));
			Printer.EnsurePage();
			lock (PrinterDCs)
				PrinterDCs[Printer.Canvas.Handle] = Printer;
			return Printer.Canvas.Handle;
		}

		/// <summary>An information context answers like a device context; nothing drawn on it is written.</summary>
		internal static partial IntPtr CreateIC(string lpszDriver, string lpszDevice, IntPtr lpszOutput, IntPtr lpdvmInit)
		{
			return CreateDC(lpszDriver, lpszDevice, lpszOutput, lpdvmInit);
		}

		internal static partial Elrevia.Delphi.LongBool DeleteDC(IntPtr DC)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return false;
			lock (PrinterDCs)
				PrinterDCs.Remove(DC);
			Printer.Close();
			return true;
		}

		internal static partial int GetDeviceCaps(IntPtr DC, int Index)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return Index == LOGPIXELSX || Index == LOGPIXELSY ? 96 : 0;
			switch (Index)
			{
				case LOGPIXELSX: case LOGPIXELSY: return TPrinter.Dpi;
				case HORZRES: case PHYSICALWIDTH: return Printer.PageWidth;
				case VERTRES: case PHYSICALHEIGHT: return Printer.PageHeight;
			}
			return 0;
		}

		internal static partial IntPtr ResetDC(IntPtr DC, ref _devicemode InitData)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return IntPtr.Zero;
			Printer.DevMode = InitData;
			Printer.EnsurePage();
			return DC;
		}

		internal static partial int StartDoc(IntPtr DC, ref _DOCINFO p2)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return 0;
			Printer.Title = (p2.lpszDocName ?? "").TrimEnd('\0');
			Printer.OutputFile = p2.lpszOutput ?? "";
			Printer.Printing = true;
			Printer.PageNumber = 0;
			return 1;
		}

		internal static partial int StartPage(IntPtr DC)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return 0;
			Printer.StartPage();
			return 1;
		}

		internal static partial int EndPage(IntPtr DC)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return 0;
			Printer.EndPage();
			return 1;
		}

		internal static partial int EndDoc(IntPtr DC)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return 0;
			Printer.Printing = false;
			return 1;
		}

		internal static partial int AbortDoc(IntPtr DC)
		{
			TPrinter Printer = PrinterOf(DC);
			if (Printer == null)
				return 0;
			Printer.Abort();
			return 1;
		}

		/// <summary>The width and height of the first Count characters in the font of the canvas drawing on DC.</summary>
		internal static partial Elrevia.Delphi.LongBool GetTextExtentPoint32(IntPtr DC, string Str, int Count, out TSize Size)
		{
			Size = new TSize();
			TCanvas Canvas = TCanvas.SelectedOn(DC);
			TCanvas Surface = TCanvas.FromHandle(DC);
			if (Canvas == null || Surface == null)
				return false;
			string Text = (Str ?? "").Substring(0, Math.Min(Count, (Str ?? "").Length));
			SizeF Measured = Surface.Graphics.MeasureString(Text, Canvas.Font.Handle, PointF.Empty, StringFormat.GenericTypographic);
			Size.cx = (int)Math.Round(Measured.Width);
			Size.cy = (int)Math.Round(Measured.Height);
			return true;
		}

		/// <summary>Calls fntenmprc once per installed font family until it returns 0; returns its last answer.</summary>
		internal static partial int EnumFonts(IntPtr DC, IntPtr lpszFace, TFNOldFontEnumProc fntenmprc, int LParam)
		{
			int Result = 0;
			using (InstalledFontCollection Fonts = new InstalledFontCollection())
				foreach (FontFamily Family in Fonts.Families)
				{
					tagLOGFONT LogFont = new tagLOGFONT();
					LogFont.lfFaceName = Family.Name;
					tagTEXTMETRIC Metric = new tagTEXTMETRIC();
					Result = fntenmprc(ref LogFont, ref Metric, 4, new IntPtr(LParam));
					if (Result == 0)
						break;
				}
			return Result;
		}

		/// <summary>win.ini here has one entry the engine reads: [windows] device=, the page printer.</summary>
		internal static partial uint GetProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize)
		{
			string Value = string.Equals(lpAppName, "WINDOWS", StringComparison.OrdinalIgnoreCase) && string.Equals(lpKeyName, "DEVICE", StringComparison.OrdinalIgnoreCase)
				? TPrinter.PrinterName + ",," + TPrinter.PortName : lpDefault ?? "";
			if (Value.Length >= nSize)
				Value = Value.Substring(0, (int)nSize - 1);
			lpReturnedString.Length = 0;
			lpReturnedString.Append(Value);
			return (uint)Value.Length;
		}
	}
}
