// Client of the BAHOMInutilizacao web service; the address is the setting Connect_BAHOMInutilizacao_NFeInutilizacao4.
namespace Connect.BAHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_BAHOMInutilizacao_NFeInutilizacao4) { }
    }
}
