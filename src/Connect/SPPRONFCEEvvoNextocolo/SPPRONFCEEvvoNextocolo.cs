// Client of the SPPRONFCEEvvoNextocolo web service; the address is the setting Connect_SPPRONFCEEvvoNextocolo_NFeEvvoNextocolo4.
namespace Connect.SPPRONFCEEvvoNextocolo
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SPPRONFCEEvvoNextocolo_NFeEvvoNextocolo4) { }
    }
}
