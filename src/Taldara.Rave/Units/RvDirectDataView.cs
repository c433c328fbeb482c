using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvDirectDataView unit: the data system that carries requests and rows between the report's
    /// data views and the application's data connections, and the registration of TRaveDataView.
    /// </summary>
    [TUnitName("Taldara.Rave.RvDirectDataView")]
    public sealed class RvDirectDataView
    {
        public static TRaveDataSystem RaveDataSystem;

        public static void RaveRegister()
        {
            Classes.RegisterClass(TRaveDataView.DataViewFactory.dataViewPrototype);
            RvClass.RegisterRaveDataObject(RpDefine.Trans("Direct Data View"), TRaveDataView.DataViewFactory.dataViewPrototype);
        }
    }
}
