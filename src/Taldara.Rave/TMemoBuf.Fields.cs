namespace Taldara.Rave
{
    public partial class TMemoBuf
    {
        /// <summary>Leading spaces of a wrapped line stay (otherwise they are dropped).</summary>
        public bool KeepSpaces;
        /// <summary>Every line ends at its line break as a paragraph would (no joining of soft lines).</summary>
        public bool HardLines;
    }
}
