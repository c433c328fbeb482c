/*
 * Three byte ordinals: Forced is 0, DenyTransaction 1 and DenyAttachment 2.
 */
namespace Elrevia.Vcl
{
    public enum TShutdownMode : byte
    {
        Forced = 0,
        DenyTransaction = 1,
        DenyAttachment = 2
    }
};
