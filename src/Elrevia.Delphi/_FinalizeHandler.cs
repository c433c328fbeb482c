namespace Elrevia.Delphi
{
    /// <summary>A unit's finalization, run when the process ends.</summary>
    public delegate void _FinalizeHandler();
}
