using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveContainerComponent's methods work on.</summary>
    public partial class TRaveContainerComponent
    {
        protected internal TList ChildList;
    }
}
