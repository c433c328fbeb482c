/*
 * Declares TRaveDataField's identity and layout: field name, full name and description, a data
 * index, a size, the text for null values and a calculated flag.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataField's methods work on.</summary>
    public partial class TRaveDataField
    {
        protected internal bool FCalculated;
        /// <summary>
        /// TRaveDataRow's getters also take an int field index; for an index out of range they
        /// return 0, or an empty string for text.
        /// </summary>
        protected internal int FDataIndex;
        protected internal string FDescription;
        protected internal string FFieldName;
        protected internal string FFullName;
        protected internal string FNullText;
        protected internal int FSize;
    }
}
