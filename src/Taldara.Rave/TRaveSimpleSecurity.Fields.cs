using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveSimpleSecurity's methods work on.</summary>
    public partial class TRaveSimpleSecurity
    {
        protected internal bool FCaseMatters;
        protected internal TStrings FUserList;
    }
}
