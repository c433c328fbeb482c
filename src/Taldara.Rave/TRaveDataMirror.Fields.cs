/*
 * Declares one mirror entry: the data value it matches, whether it is the default, and the section
 * it mirrors.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataMirror's methods work on.</summary>
    public partial class TRaveDataMirror
    {
        protected internal string FDataValue;
        protected internal bool FIsDefault;
        protected internal TRaveSection FSectionMirror;
    }
}
