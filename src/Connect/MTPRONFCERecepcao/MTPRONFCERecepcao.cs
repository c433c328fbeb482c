// Client of the MTPRONFCERecepcao web service; the address is the setting Connect_MTPRONFCERecepcao_NfeAutorizacao4.
namespace Connect.MTPRONFCERecepcao
{
    public class NfeAutorizacao4 : WebServices.NFeAutorizacao4
    {
        public NfeAutorizacao4() : base(Properties.Settings.Default.Connect_MTPRONFCERecepcao_NfeAutorizacao4) { }
    }
}
