using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDLBaseConnection
    {
        /// <summary>Class reference of TDLBaseConnection: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ConnectionFactory : ClassRef
        {
            public static readonly ConnectionFactory sharedInstance = new ConnectionFactory();

            public ConnectionFactory() : base(typeof(TDLBaseConnection).TypeHandle)
            {
            }
        }
    }
}
