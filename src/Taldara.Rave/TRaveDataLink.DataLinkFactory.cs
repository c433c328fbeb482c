using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TRaveDataLink
    {
        /// <summary>Class reference of TRaveDataLink: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataLinkFactory : ClassRef
        {
            public static readonly DataLinkFactory sharedInstance = new DataLinkFactory();

            public DataLinkFactory() : base(typeof(TRaveDataLink).TypeHandle)
            {
            }
        }
    }
}
