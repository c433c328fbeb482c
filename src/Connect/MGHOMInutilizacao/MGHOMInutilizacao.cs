// Client of the MGHOMInutilizacao web service; the address is the setting Connect_MGHOMInutilizacao_NFeInutilizacao4.
namespace Connect.MGHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_MGHOMInutilizacao_NFeInutilizacao4) { }
    }
}
