namespace Elrevia.Delphi
{
    /// <summary>The support a proxy host offers the System unit (System.ProxySystemSupport).</summary>
    public interface IProxySystemSupport
    {
    }
}
