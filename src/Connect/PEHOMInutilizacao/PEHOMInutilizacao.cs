// Client of the PEHOMInutilizacao web service; the address is the setting Connect_PEHOMInutilizacao_NFeInutilizacao4.
namespace Connect.PEHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_PEHOMInutilizacao_NFeInutilizacao4) { }
    }
}
