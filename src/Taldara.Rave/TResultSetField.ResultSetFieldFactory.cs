using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TResultSetField
    {
        /// <summary>Class reference of TResultSetField: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ResultSetFieldFactory : ClassRef
        {
            public static readonly ResultSetFieldFactory sharedInstance = new ResultSetFieldFactory();

            public ResultSetFieldFactory() : base(typeof(TResultSetField).TypeHandle)
            {
            }
        }
    }
}
