/*
 * Holds the band color table and helpers for band detail lists: one frees a list together with its
 * TBandDetail items, and one derives each band's nesting level from its controller chain.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvCsRpt
  {
    /// <summary>
    /// Number of entries in BandColor; the array below has exactly this many colors.
    /// </summary>
    public const byte BandColors = 20;
    public static TColor[] BandColor = new TColor[] { (TColor)0xFF0000, (TColor)0xFF, (TColor)0xFF00, (TColor)0xFF00FF, (TColor)0xFFFF00, (TColor)0xFFFF, (TColor)0xFF0080, (TColor)0x80FF, (TColor)0xFF8000, (TColor)0xC080FF, (TColor)0x4080, (TColor)0xC08080, (TColor)0x8000FF, (TColor)0x80, (TColor)0x8000, (TColor)0x800000, (TColor)0xFF8080, (TColor)0x800080, (TColor)0x808000, (TColor)0x8080 };

    public static void FreeBandList(TList BandList)
    {
      for (var I = 0; I <= BandList.Count - 1; I++)
      {
        (BandList.get_Items(I) as TBandDetail).Free();
      }

      object argvar = BandList;
      Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref argvar);
      BandList = argvar as TList;
    }

    /// <summary>
    /// When the controller's MasterLevel is still 0, recurses up the controller chain first, so
    /// levels settle from the top down. Example: a root controller at Level 0 gets MasterLevel 1,
    /// and a band it controls gets Level 1 and, if it is a controller itself, MasterLevel 2. The
    /// byte cast wraps past 255.
    /// </summary>
    internal static void SyncBandLevel(TBandDetail BandDetail)
    {
      if (BandDetail.ControllerDetail != null && BandDetail.ControllerDetail.MasterLevel == 0)
      {
        SyncBandLevel(BandDetail.ControllerDetail);
      }
      if (BandDetail.ControllerDetail != null)
      {
        BandDetail.Level = BandDetail.ControllerDetail.MasterLevel;
      }
      if (BandDetail.IsController)
      {
        BandDetail.MasterLevel = (byte)(BandDetail.Level + 1);
      }
    }

    static RvCsRpt()
    {





























      InitBands();
    }

    public static void InitBands()
    {
    }
  }
}
