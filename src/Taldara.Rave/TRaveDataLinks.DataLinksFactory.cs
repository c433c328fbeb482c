using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TRaveDataLinks
    {
        /// <summary>Class reference of TRaveDataLinks: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataLinksFactory : ClassRef
        {
            public static readonly DataLinksFactory sharedInstance = new DataLinksFactory();

            public DataLinksFactory() : base(typeof(TRaveDataLinks).TypeHandle)
            {
            }
        }
    }
}
