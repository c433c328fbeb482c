using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The kinds of value a form file holds (TReader.NextValue).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TValueType {
        vaNull, vaList, vaInt8, vaInt16, vaInt32, vaExtended, vaString, vaIdent, vaFalse, vaTrue, vaBinary, vaSet,
        vaLString, vaNil, vaCollection, vaSingle, vaCurrency, vaDate, vaWString, vaInt64, vaUTF8String
    }
}
