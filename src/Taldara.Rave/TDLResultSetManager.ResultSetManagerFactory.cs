using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDLResultSetManager
    {
        /// <summary>Class reference of TDLResultSetManager: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ResultSetManagerFactory : ClassRef
        {
            public static readonly ResultSetManagerFactory sharedInstance = new ResultSetManagerFactory();

            public ResultSetManagerFactory() : base(typeof(TDLResultSetManager).TypeHandle)
            {
            }
        }
    }
}
