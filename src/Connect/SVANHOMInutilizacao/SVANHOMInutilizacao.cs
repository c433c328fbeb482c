// Client of the SVANHOMInutilizacao web service; the address is the setting Connect_SVANHOMInutilizacao_NFeInutilizacao4.
namespace Connect.SVANHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVANHOMInutilizacao_NFeInutilizacao4) { }
    }
}
