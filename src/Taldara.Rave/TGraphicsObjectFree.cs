using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>Free() on the pens, brushes, fonts and pictures the output code creates and drops (they hold no native handle).</summary>
    internal static class TGraphicsObjectFree
    {
        public static void Free(this TGraphicsObject Self)
        {
            TObjectHelper.Free(Self);
        }

        public static void Free(this TGraphic Self)
        {
            TObjectHelper.Free(Self);
        }
    }
}
