/*
 * The static constructor fills IDTypes with six factory singletons, one per identifier class, then
 * calls InitializeIdTypes, whose body is empty.
 */
using Elrevia.Vcl;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    public sealed partial class RvLEID
    {
        static RvLEID()
        {
            IDTypes = new TBaseID.BaseIDFactory[] { TVarID.VarIDFactory.Instance, TTypeID.TypeIdFactory.Instance, TConstID.ConstIdFactory.Instance, TFuncID.FuncIdFactory.Instance, TMethodID.MethodIdFactory.Instance, OpId.OpIdFactory.Instance };
            InitializeIdTypes();
        }
        public static void InitializeIdTypes()
        {
        }
    }
}
