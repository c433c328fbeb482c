/*
 * A string-typed data field: null values read as NullText. Non-null values use the base text, and
 * when that is empty, the text falls back to the native string at this field's DataIndex in the
 * parent data view's active row.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvDataField")]
    public class TRaveStringField : TRaveDataField
    {
        protected internal override TRPDataType GetDataType()
        {
            TRPDataType Result = default(TRPDataType);
            Result = TRPDataType.dtString;
            return Result;
        }
        
        protected internal override string GetAsString()
        {
            string Result = default(string);
            if (IsNull)
            {
                Result = NullText;
            }
            else
            {
                Result = base.GetAsString();
                if (string.IsNullOrEmpty(Result))
                {
                    // Parent must be a TRaveBaseDataView for this cast to work.
                    Result = ((TRaveBaseDataView)((object)(Parent))).ActiveDataRow().GetNativeStr(DataIndex);
                }
            }
            return Result;
        }
        /// <summary>
        /// Runs the RvDataField unit's static constructor first.
        /// </summary>
        static TRaveStringField()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvDataField).TypeHandle);
        }
        
        public TRaveStringField(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
