namespace Taldara.Rave.Units
{
    /// <summary>
    /// Unit class of the RpRenderRTF unit (TRvRenderRTF); it holds no globals: the classes of the unit run its
    /// static constructor before first use.
    /// </summary>
    public sealed class RpRenderRTF
    {
    }
}
