/*
 * Two byte ordinals, ttSystem 0 and ttView 1, mirrored by TIBTableTypes.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIBTableType : byte
    {
        ttSystem = 0,
        ttView = 1
    }
};
