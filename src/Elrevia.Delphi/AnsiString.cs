namespace Elrevia.Delphi
{
    /// <summary>A Delphi AnsiString value: its characters as single bytes (System.AnsiEncoding).</summary>
    public struct AnsiString
    {
        public byte[] Data;

        public override string ToString()
        {
            return Data == null ? "" : Elrevia.Delphi.Units.System.AnsiEncoding.GetString(Data);
        }
    }
}
