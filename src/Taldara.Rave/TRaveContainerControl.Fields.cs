using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveContainerControl's methods work on.</summary>
    public partial class TRaveContainerControl
    {
        protected internal TList ChildList;
    }
}
