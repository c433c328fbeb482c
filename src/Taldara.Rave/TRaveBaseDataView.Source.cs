using Elrevia.Vcl;

namespace Taldara.Rave
{
    public abstract partial class TRaveBaseDataView
    {
        /// <summary>Fetches a row from the view's source: EventType 1 the first, 2 the next, 5 the current.</summary>
        protected internal abstract void GetRow(int EventType);

        /// <summary>Restricts the source's rows: FilterList holds field, operator, value triples, each value's field in its Objects.</summary>
        public abstract void SetFilter(TStringList FilterList);

        /// <summary>Orders the source's rows by the field names in SortList.</summary>
        public abstract void SetRemoteSort(TStringList SortList);

        /// <summary>Adds a TRaveDataFieldInfo to AFieldList for each column of the source.</summary>
        public abstract void CreateFields(TList AFieldList);
    }
}
