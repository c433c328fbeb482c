using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDataConnectManager
    {
        /// <summary>Class reference of TDataConnectManager: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataConnectManagerFactory : ClassRef
        {
            public static readonly DataConnectManagerFactory sharedInstance = new DataConnectManagerFactory();

            public DataConnectManagerFactory() : base(typeof(TDataConnectManager).TypeHandle)
            {
            }
        }
    }
}
