/*
 * Byte-backed enumeration of three members numbered 0 through 2.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBGeneratorApplyEvent : byte
    {
        gamOnNewRecord = 0,
        gamOnPost = 1,
        gamOnServer = 2
    }
};
