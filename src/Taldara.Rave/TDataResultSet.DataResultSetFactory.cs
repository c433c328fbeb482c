using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDataResultSet
    {
        /// <summary>Class reference of TDataResultSet: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataResultSetFactory : ClassRef
        {
            public static readonly DataResultSetFactory sharedInstance = new DataResultSetFactory();

            public DataResultSetFactory() : base(typeof(TDataResultSet).TypeHandle)
            {
            }
        }
    }
}
