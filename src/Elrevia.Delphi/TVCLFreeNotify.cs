namespace Elrevia.Delphi
{
    /// <summary>The hook the VCL sets in System.VCLFreeNotify to hear of an object being freed.</summary>
    public delegate void TVCLFreeNotify(object AObject);
}
