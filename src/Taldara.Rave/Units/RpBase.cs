namespace Taldara.Rave.Units
{
    /// <summary>
    /// Unit class of the RpBase unit (TBaseReport and its buffers); it holds no globals: the classes of the unit run its
    /// static constructor before first use.
    /// </summary>
    public sealed class RpBase
    {
    }
}
