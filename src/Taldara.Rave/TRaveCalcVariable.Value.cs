namespace Taldara.Rave
{
    public abstract partial class TRaveCalcVariable
    {
        /// <summary>The variable's current value, computed by each kind of calculation.</summary>
        protected internal abstract double GetValue();
    }
}
