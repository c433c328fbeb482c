/*
 * Three byte-backed path options numbered 0 through 2.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TIniFilePathOpt : byte
    {
        ipoPathNone = 0,
        ipoPathToServer = 1,
        ipoPathRelative = 2
    }
};
