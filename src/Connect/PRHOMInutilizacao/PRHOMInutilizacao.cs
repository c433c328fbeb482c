// Client of the PRHOMInutilizacao web service; the address is the setting Connect_PRHOMInutilizacao_NFeInutilizacao4.
namespace Connect.PRHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PRHOMInutilizacao_NFeInutilizacao4) { }
    }
}
