// Client of the MTPRONFCERetRecepcao web service; the address is the setting Connect_MTPRONFCERetRecepcao_NfeRetAutorizacao4.
namespace Connect.MTPRONFCERetRecepcao
{
    public class NfeRetAutorizacao4 : WebServices.NFeRetAutorizacao4
    {
        public NfeRetAutorizacao4() : base(Properties.Settings.Default.Connect_MTPRONFCERetRecepcao_NfeRetAutorizacao4) { }
    }
}
