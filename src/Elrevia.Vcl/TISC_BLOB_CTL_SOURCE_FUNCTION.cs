/*
 * Parameterless callback signature that returns a 32-bit integer.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate Int32 TISC_BLOB_CTL_SOURCE_FUNCTION();
};
