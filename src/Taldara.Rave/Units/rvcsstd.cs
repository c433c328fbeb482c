/*
 * Builds text controls for data fields and registers the standard Rave component factories on the
 * Standard page under a translated caption. These are text, memo, section, bitmap, metafile, font
 * master and page number init.
 */
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvCsStd
  {
    /// <summary>
    /// The new TRaveText is owned by AOwner and shows the field's FullName as its text.
    /// </summary>
    public static TRaveControl CreateTextControl(System.ComponentModel.Component AOwner, TRaveDataField DataField)
    {
      TRaveControl Result = new TRaveText(AOwner);
      (Result as TRaveText).Text = DataField.FullName;
      return Result;
    }

    public static void RaveRegister()
    {
      TRaveComponent.RaveComponentClass[] fkTemp = new TRaveComponent.RaveComponentClass[] { TRaveText.TextFactory.xr, TRaveMemo.jb.yw, TRaveSection.jg.zb, TRaveBitmap.ji.zd, TRaveMetaFile.jl.zg, TRaveFontMaster.FontMasterClassInfo.xo, TRavePageNumInit.jm.zh };
      RvClass.RegisterRaveComponents(RpDefine.Trans(@"Standard"), "Standard", "RvCsStd", fkTemp);
    }

    static RvCsStd()
    {











      InitCsStd();
    }

    public static void InitCsStd()
    {
    }
  }
}
