/*
 * Keeps one static TRaveDataLinks collection, filled from the driver factories in
 * RvDLBase.GDriverClassList, and finds links in it by internal name. The static constructor hands
 * Finalization to a System helper and then runs InitDataLinks.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvDataLink
  {
    public static TRaveDataLinks GDataLinks = null;

    /// <summary>
    /// Creates the collection on the first call, then adds one static link for each registered
    /// driver factory, in list order. If there is no driver list, it only creates the collection.
    /// </summary>
    public static void AddStaticDataLinks()
    {
      if (GDataLinks == null)
      {
        GDataLinks = new TRaveDataLinks();
      }

      if (RvDLBase.GDriverClassList != null)
      {
        for (var I = 0; I <= RvDLBase.GDriverClassList.Count - 1; I++)
        {
          GDataLinks.AddStatic(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(RvDLBase.GDriverClassList.get_Items(I)) as TDLBaseDriver.DriverFactory);
        }
      }
    }

    /// <summary>
    /// Does a linear, case-insensitive match with SameText and returns the first hit. Returns null
    /// when nothing matches or when the collection was never created.
    /// </summary>
    public static TRaveDataLink FindDataLink([System.Runtime.InteropServices.In] string InternalName)
    {
      TRaveDataLink Result = null;

      if (GDataLinks != null)
      {
        for (var I = 0; I <= GDataLinks.Count - 1; I++)
        {
          if (Elrevia.Vcl.Units.SysUtils.SameText(InternalName, GDataLinks[I].InternalName))
          {
            Result = GDataLinks[I];
            break;
          }
        }
      }

      return Result;
    }

    public static ApiMessageProc LogDataLinkError = null;

    public static void Finalization()
    {
      object argvar = GDataLinks;
      Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref argvar);
      GDataLinks = argvar as TRaveDataLinks;
    }

    static RvDataLink()
    {








      Elrevia.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);

      InitDataLinks();
    }

    public static void InitDataLinks()
    {
    }
  }
}
