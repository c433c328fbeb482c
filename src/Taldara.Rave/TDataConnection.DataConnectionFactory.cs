using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDataConnection
    {
        /// <summary>Class reference of TDataConnection: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataConnectionFactory : ClassRef
        {
            public static readonly DataConnectionFactory sharedInstance = new DataConnectionFactory();

            public DataConnectionFactory() : base(typeof(TDataConnection).TypeHandle)
            {
            }
        }
    }
}
