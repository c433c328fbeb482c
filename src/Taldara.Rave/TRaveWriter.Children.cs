namespace Taldara.Rave
{
    public partial class TRaveWriter
    {
        /// <summary>Writes the child count and each child as a component record with its own children (TRaveReader.ReadChildren).</summary>
        public void WriteChildren(TRaveComponent Value)
        {
            StreamHelper.WriteIndex(Value.ChildCount);
            for (int I = 0; I < Value.ChildCount; I++)
                WriteComponent(Value.GetChild(I), true);
        }
    }
}
