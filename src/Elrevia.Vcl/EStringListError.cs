/*
 * Its three constructors hand any message and inner exception straight to EListError, and the type
 * adds no state of its own.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Raised when a string list refused an operation.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public class EStringListError : EListError {
        public EStringListError() { }
        public EStringListError(string Message) : base(Message) { }
        public EStringListError(string Message, Exception InnerException) : base(Message, InnerException) { }
    }
}
