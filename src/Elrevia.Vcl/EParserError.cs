using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a text form file is malformed.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EParserError : Exception {
        public EParserError() { }
        public EParserError(string Message) : base(Message) { }
        public EParserError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
