/*
 * Plain value record pairing a new caption string with an integer field.
 */
namespace Taldara.Rave
{
    internal struct CaptionInfo
    {
        public string NewCaption;
        public int I1;
    }
}
