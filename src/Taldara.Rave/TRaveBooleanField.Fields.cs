using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveBooleanField's methods work on.</summary>
    public partial class TRaveBooleanField
    {
        protected internal string FTextFalse;
        protected internal string FTextTrue;
    }
}
