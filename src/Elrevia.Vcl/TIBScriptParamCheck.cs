namespace Elrevia.Vcl
{
    /// <summary>Asked before a DML statement with parameters runs; setting Pause stops the script until Paused is cleared.</summary>
    public delegate void TIBScriptParamCheck(TIBScript Sender, ref bool Pause);
}
