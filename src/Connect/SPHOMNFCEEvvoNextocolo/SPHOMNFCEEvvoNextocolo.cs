// Client of the SPHOMNFCEEvvoNextocolo web service; the address is the setting Connect_SPHOMNFCEEvvoNextocolo_NFeEvvoNextocolo4.
namespace Connect.SPHOMNFCEEvvoNextocolo
{
    public class NFeEvvoNextocolo4 : WebServices.NFeEvvoNextocolo4
    {
        public NFeEvvoNextocolo4() : base(Properties.Settings.Default.Connect_SPHOMNFCEEvvoNextocolo_NFeEvvoNextocolo4) { }
    }
}
