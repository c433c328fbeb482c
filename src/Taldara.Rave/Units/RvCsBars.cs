/*
 * Registers the bar code report components once the units it depends on have been initialized. The
 * static constructor runs those units' class constructors in order and then calls the empty
 * InitRaveBarsModule hook.
 */
namespace Taldara.Rave.Units;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using System.Runtime.CompilerServices;

public sealed class RvCsBars {
    static RvCsBars()
    {
        RuntimeHelpers.RunClassConstructor(typeof(RvCsBars).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpBars).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvUtil).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
        RvCsBars.InitRaveBarsModule();
    }
    /// <summary>
    /// Adds six bar code component classes under the name BarCodes, with the label Bar Code passed
    /// through RpDefine.Trans and the string RVCsBars.
    /// </summary>
    public static void RaveRegister()
    {
        RvClass.RegisterRaveComponents("BarCodes",RpDefine.Trans("Bar Code"),"RVCsBars",new TRaveComponent.RaveComponentClass[]{ TRavePostNetBarCode.ih.ye, TRaveI2of5BarCode.I2of5BarCodeFactory.Instance, TRaveCode39BarCode.Code39BarCodeFactory.Instance, TRaveCode128BarCode.Code128BarCodeFactory.Instance, TRaveUPCBarCode.UpcBarCodeFactory.Instance, TRaveEANBarCode.EanBarCodeFactory.Instance });
    }
    /// <summary>
    /// Empty, so calling it only makes sure the static constructor has run.
    /// </summary>
    public static void InitRaveBarsModule() {}
}
