namespace Taldara.Rave.Units
{
    /// <summary>
    /// Unit class of the RpRenderPrinter unit (TRvRenderPrinter); it holds no globals: the classes of the unit run its
    /// static constructor before first use.
    /// </summary>
    public sealed class RpRenderPrinter
    {
    }
}
