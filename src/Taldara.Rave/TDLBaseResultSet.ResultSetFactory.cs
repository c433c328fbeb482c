using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDLBaseResultSet
    {
        /// <summary>Class reference of TDLBaseResultSet: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ResultSetFactory : ClassRef
        {
            public static readonly ResultSetFactory sharedInstance = new ResultSetFactory();

            public ResultSetFactory() : base(typeof(TDLBaseResultSet).TypeHandle)
            {
            }
        }
    }
}
