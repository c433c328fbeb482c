namespace Taldara.Rave
{
    public abstract partial class TRaveDataField
    {
        /// <summary>The data type of the field's values, fixed by each field class.</summary>
        protected internal abstract TRPDataType GetDataType();
    }
}
