using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// A set of TDestination values (unit RpDefine): bit N stands for the destination of ordinal N,
    /// which is how GetOutputInvalid tests it. The renderers name the set lw.
    /// </summary>
    [Flags]
    [TUnitName("Taldara.Rave.RpDefine")]
    public enum lw : byte
    {
        destPrinter = 1 << TDestination.destPrinter,
        destPreview = 1 << TDestination.destPreview,
        destFile = 1 << TDestination.destFile,
        destNone = 1 << TDestination.destNone,
        destCustomFile = 1 << TDestination.destCustomFile,
    }
}
