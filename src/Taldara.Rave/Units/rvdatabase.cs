/*
 * Registers the database connection class as a Rave component, as a data object under a translated
 * Database Connection caption, and as a module class under RvData.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvDatabase
  {
    public static bool GAuthRunOverride = false;

    public static void RaveRegister()
    {
      // Both arrays hold the same single class, built separately for each registration call.
      TRaveComponent.RaveComponentClass[] fkTemp = new TRaveComponent.RaveComponentClass[] { TRaveDatabase.DatabaseClassInfo.xm };
      RvClass.RegisterRaveComponents("", fkTemp);

      RvClass.RegisterRaveDataObject((RpDefine.Trans(@"Database Connection")), TRaveDatabase.DatabaseClassInfo.xm);

      TRaveComponent.RaveComponentClass[] fkTemp2 = new TRaveComponent.RaveComponentClass[] { TRaveDatabase.DatabaseClassInfo.xm };
      RvClass.RegisterRaveModuleClasses("RvData", fkTemp2);
    }

    static RvDatabase()
    {






      InitDatabase();
    }

    public static void InitDatabase()
    {
    }
  }
}
