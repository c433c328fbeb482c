using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;
namespace Elrevia.Delphi
{
    /** <summary>EConvertError is raised when a conversion from one kind of data to another cannot be accomplished.</summary> */
    [TUnitName("Elrevia.Delphi.System")]
    public class EConvertError
         : Exception
    {
        public EConvertError()
        {
        }

        public EConvertError(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying exception as InnerException, so the cause of the failed conversion
        /// stays available to handlers.
        /// </summary>
        public EConvertError(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
