// Client of the CEHOMInutilizacao web service; the address is the setting Connect_CEHOMInutilizacao_NFeInutilizacao4.
namespace Connect.CEHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_CEHOMInutilizacao_NFeInutilizacao4) { }
    }
}
