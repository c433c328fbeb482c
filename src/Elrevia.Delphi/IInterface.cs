namespace Elrevia.Delphi
{
    /// <summary>The Delphi base interface.</summary>
    public interface IInterface
    {
    }
}
