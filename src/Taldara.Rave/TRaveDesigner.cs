using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// The page designer the engine talks to (RvClass): unit conversion between the page and the
    /// designer's pixels, the selection, and the sizing pips. The visual designer itself lives in
    /// the external designer library; at run time no designer is attached.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public abstract class TRaveDesigner : TWinControl
    {
        protected TRaveDesigner(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        public abstract int XI2D(double Value);
        public abstract int YI2D(double Value);
        public abstract double XD2I(int Value);
        public abstract double YD2I(int Value);
        public abstract bool IsSelected(TRaveComponent Component);
        public abstract void ClearSelection();
        public abstract void Modified();
        public abstract void AddPip(byte Index, TRaveControl Control, TCursor Cursor, double X, double Y);
        public abstract void UpdatePip(byte Index, TRaveControl Control, double X, double Y);
        public abstract void SwitchPips(TRavePip RavePip, byte SwitchIdx);
    }
}
