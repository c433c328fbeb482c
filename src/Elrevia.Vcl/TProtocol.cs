/*
 * Four byte ordinals for TCP, SPX, NamedPipe and Local, numbered 0 to 3.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    
    public enum TProtocol : byte
    {
        TCP = 0,
        SPX = 1,
        NamedPipe = 2,
        Local = 3
    }
};
