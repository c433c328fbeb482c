// Client of the SPHOMInutilizacao web service; the address is the setting Connect_SPHOMInutilizacao_NFeInutilizacao4.
namespace Connect.SPHOMInutilizacao
{
    public class NFeInutilizacao4 : WebServices.NFeInutilizacao4
    {
        public NFeInutilizacao4() : base(Properties.Settings.Default.Connect_SPHOMInutilizacao_NFeInutilizacao4) { }
    }
}
