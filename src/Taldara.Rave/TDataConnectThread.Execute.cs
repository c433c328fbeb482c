using Elrevia.Vcl;

namespace Taldara.Rave
{
    public partial class TDataConnectThread
    {
        protected internal TRvCustomConnection FDataCon;

        /// <summary>Runs the connection's pending event on the application's thread through DoEvent.</summary>
        protected override void Execute()
        {
            if (FDataCon != null && FDataCon.FDataSystem != null)
            {
                TRaveDataSystem DataSystem = FDataCon.FDataSystem;
                DoEvent(new TThreadMethod(() => FDataCon.ExecuteEvent(DataSystem)));
            }
        }
    }
}
