// Client of the SVCANHOMInutilizacao web service; the address is the setting Connect_SVCANHOMInutilizacao_NFeInutilizacao4.
namespace Connect.SVCANHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SVCANHOMInutilizacao_NFeInutilizacao4) { }
    }
}
