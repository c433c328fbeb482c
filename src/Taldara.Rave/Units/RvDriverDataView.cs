/*
 * Registers the driver data view class with Rave in four ways: as a class alias, a component, a
 * module class under RvData, and a data object listed under a translated caption.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvDriverDataView
  {
    public static void RaveRegister()
    {
      // Lets streamed content that names TRaveSQLDataView resolve to the driver data view class.
      Elrevia.Vcl.Units.Classes.RegisterClassAlias(TRaveDriverDataView.DriverDataViewClassInfo.xn, "TRaveSQLDataView");

      TRaveComponent.RaveComponentClass[] fkTemp = new TRaveComponent.RaveComponentClass[] { TRaveDriverDataView.DriverDataViewClassInfo.xn };
      RvClass.RegisterRaveComponents("", fkTemp);

      TRaveComponent.RaveComponentClass[] fkTemp2 = new TRaveComponent.RaveComponentClass[] { TRaveDriverDataView.DriverDataViewClassInfo.xn };
      RvClass.RegisterRaveModuleClasses("RvData", fkTemp2);

      RvClass.RegisterRaveDataObject((RpDefine.Trans(@"Driver Data View")), TRaveDriverDataView.DriverDataViewClassInfo.xn);
    }

    static RvDriverDataView()
    {











      InitDriverDataView();
    }

    public static void InitDriverDataView()
    {
    }
  }
}
