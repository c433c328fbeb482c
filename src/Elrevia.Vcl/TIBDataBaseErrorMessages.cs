/*
 * Flag set over TIBDataBaseErrorMessage where each value is 1 shifted left by the element's
 * ordinal, so ShowSQLMessage 2 gives 4.
 */
using System;

namespace Elrevia.Vcl
{
    using Elrevia.Vcl;
    using Elrevia.Delphi;

    [Serializable, Flags, TSetElementTypeAttribute(typeof(TIBDataBaseErrorMessage))]
    public enum TIBDataBaseErrorMessages : byte
    {
        ShowSQLCode = 1,
        ShowIBMessage = 2,
        ShowSQLMessage = 4
    }
};
