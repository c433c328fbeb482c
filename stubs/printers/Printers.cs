// Stand-in for the Printers unit (Vcl Printers.pas): its shared printer is the page printer of TPrinter,
// which keeps printed pages as bitmaps written to PNG files.
namespace Elrevia.Vcl.Units
{
    /// <summary>The Printers unit: the shared printer object.</summary>
    internal sealed class Printers
    {
        static TPrinter FPrinter;

        public static TPrinter Printer()
        {
            if (FPrinter == null)
                FPrinter = new TPrinter();
            return FPrinter;
        }
    }
}
