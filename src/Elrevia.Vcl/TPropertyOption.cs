/*
 * Five byte ordinals, Database 0 to Version 4, mirrored by TPropertyOptions.
 */
using System;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public enum TPropertyOption : byte
    {
        Database = 0,
        License = 1,
        LicenseMask = 2,
        ConfigParameters = 3,
        Version = 4
    }
};
