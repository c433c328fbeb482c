/*
 * Wraps the base reader around a stream and buffer size, makes sure DBClient's static
 * initialization has run first, and passes property reads to the base reader.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Vcl;

namespace Elrevia.Vcl
{
    internal class StreamReader : Elrevia.Vcl.TReader
    {
        static StreamReader()
        {
            // Runs when this class is first used, so DBClient's static constructor finishes before
            // any instance reads.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBClient).TypeHandle);
        }

        public StreamReader(TStream Stream, int BufSize) : base(Stream, BufSize)
        {
        }

        protected internal void ReadProperty(System.MarshalByRefObject AInstance)
        {
            base.ReadProperty(AInstance);
        }
    }
}
