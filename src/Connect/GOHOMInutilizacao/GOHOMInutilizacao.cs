// Client of the GOHOMInutilizacao web service; the address is the setting Connect_GOHOMInutilizacao_NFeInutilizacao4.
namespace Connect.GOHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_GOHOMInutilizacao_NFeInutilizacao4) { }
    }
}
