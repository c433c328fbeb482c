// Client of the AMHOMInutilizacao web service; the address is the setting Connect_AMHOMInutilizacao_NfeInutilizacao4.
namespace Connect.AMHOMInutilizacao
{
    public class NfeInutilizacao4Soap : WebServices.NFeInutilizacao4
    {
        public NfeInutilizacao4Soap() : base(Properties.Settings.Default.Connect_AMHOMInutilizacao_NfeInutilizacao4) { }
    }
}
