using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TResultSetFieldList
    {
        /// <summary>Class reference of TResultSetFieldList: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ResultSetFieldListFactory : ClassRef
        {
            public static readonly ResultSetFieldListFactory sharedInstance = new ResultSetFieldListFactory();

            public ResultSetFieldListFactory() : base(typeof(TResultSetFieldList).TypeHandle)
            {
            }
        }
    }
}
