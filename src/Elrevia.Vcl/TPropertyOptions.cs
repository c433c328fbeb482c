/*
 * Flag set over TPropertyOption, each value 1 shifted by its ordinal: ConfigParameters 3 gives 8
 * and Version 4 gives 16.
 */
using System;
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TPropertyOption))]
    public enum TPropertyOptions : byte
    {
        Database = 1,
        License = 2,
        LicenseMask = 4,
        ConfigParameters = 8,
        Version = 16
    }
};
