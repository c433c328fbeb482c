/*
 * Three byte ordinals, 0 to 2, mirrored as bits by TIBXMLFlags.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBXMLFlag : byte
    {
        xmlAttribute = 0,
        xmlDisplayNull = 1,
        xmlNoHeader = 2
    }
};
