/*
 * Wraps TReader, re-exposing ReadProperty as protected internal and ensuring Provider's static
 * initialization runs first.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Vcl.Units;
namespace Elrevia.Vcl
{
internal class BufferedReader : TReader
{
    protected internal void ReadProperty(MarshalByRefObject AInstance)
    {
        base.ReadProperty(AInstance);
    }

    static BufferedReader()
    {
        // Forces Provider's type initializer to run before this class is first used.
        RuntimeHelpers.RunClassConstructor(typeof(Provider).TypeHandle);
    }

    public BufferedReader(TStream Stream, int BufSize) : base (Stream, BufSize)
    {
    }

}
}
