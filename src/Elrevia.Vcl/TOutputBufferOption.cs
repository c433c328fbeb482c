/*
 * Two byte ordinals choosing ByLine (0) or ByChunk (1) buffering.
 */
namespace Elrevia.Vcl
{
    public enum TOutputBufferOption : byte
    {
        ByLine = 0,
        ByChunk = 1
    }
};
