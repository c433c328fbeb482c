using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvData unit: the data text a data control prints (fields, literals and parameters joined
    /// by '&amp;' and '+'), master/detail positioning of a view, lookups and field component names.
    /// </summary>
    [TUnitName("Taldara.Rave.RvData")]
    public sealed class RvData
    {
        /// <summary>
        /// Evaluates data text: items joined by '+' are put together as they are, items joined by '&amp;'
        /// with one space between them when both are non-empty. An item is a quoted literal, a project
        /// parameter (Param.Name) or a field of DataView.
        /// </summary>
        public static string ProcessDataStr(TRaveComponent Speaker, TRaveBaseDataView DataView, string Value)
        {
            StringBuilder Result = new StringBuilder();
            StringBuilder Item = new StringBuilder();
            char Quote = '\0';
            char Joiner = '+';
            string S = Value ?? "";
            for (int I = 0; I <= S.Length; I++)
            {
                char C = I < S.Length ? S[I] : '\0';
                if (Quote != '\0')
                {
                    Item.Append(C);
                    if (C == Quote) Quote = '\0';
                }
                else if (C == '\'' || C == '"')
                {
                    Quote = C;
                    Item.Append(C);
                }
                else if (C == '&' || C == '+' || I == S.Length)
                {
                    string Text = ItemValue(Speaker, DataView, Item.ToString().Trim());
                    if (Joiner == '&' && Result.Length > 0 && Text.Length > 0) Result.Append(' ');
                    Result.Append(Text);
                    Item.Clear();
                    Joiner = C;
                }
                else
                {
                    Item.Append(C);
                }
            }
            return Result.ToString();
        }

        private static string ItemValue(TRaveComponent Speaker, TRaveBaseDataView DataView, string Item)
        {
            if (Item.Length == 0) return "";
            if (Item.Length >= 2 && (Item[0] == '\'' || Item[0] == '"') && Item[Item.Length - 1] == Item[0])
            {
                return Item.Substring(1, Item.Length - 2);
            }
            if (Item.StartsWith("Param.", System.StringComparison.OrdinalIgnoreCase))
            {
                TRaveProjectManager Project = Speaker == null ? null : Speaker.Project as TRaveProjectManager;
                return Project == null ? "" : Project.GetParam(Item.Substring(6));
            }
            if (DataView == null) return "";
            TRaveDataField Field = DataView.FieldByName(Item);
            if (Field == null) RvDefine.RaveError(RpDefine.Trans("Field not found: ") + Item);
            return Field.AsString;
        }

        /// <summary>
        /// Moves DataView to its first row; with a master view, only the rows whose DetailKey fields
        /// equal the master's current MasterKey fields ('+' separates several), ordered by SortKey.
        /// </summary>
        public static void DataViewFirst(TRaveBaseDataView DataView, string DetailKey, TRaveBaseDataView MasterDataView, string MasterKey, string SortKey)
        {
            if (DataView == null) return;
            if (MasterDataView != null && !string.IsNullOrEmpty(DetailKey))
            {
                string[] DetailFields = DetailKey.Split('+');
                string[] MasterFields = (string.IsNullOrEmpty(MasterKey) ? DetailKey : MasterKey).Split('+');
                TStringList FilterList = new TStringList();
                for (int I = 0; I < DetailFields.Length && I < MasterFields.Length; I++)
                {
                    TRaveDataField MasterField = MasterDataView.FieldByName(MasterFields[I].Trim());
                    FilterList.Add(DetailFields[I].Trim());
                    FilterList.Add("=");
                    FilterList.AddObject(MasterField == null ? "" : MasterField.AsString, MasterField);
                }
                DataView.SetFilter(FilterList);
                FilterList.Free();
            }
            if (!string.IsNullOrEmpty(SortKey))
            {
                TStringList SortList = new TStringList();
                foreach (string Name in SortKey.Split('+')) SortList.Add(Name.Trim());
                DataView.SetRemoteSort(SortList);
                SortList.Free();
            }
            DataView.First();
        }

        /// <summary>
        /// Finds the row of LookupDataView whose LookupField equals Value (typed as Field when given)
        /// and returns its LookupDisplay data text; LookupInvalid when there is none.
        /// </summary>
        public static string PerformLookup(TRaveBaseDataView LookupDataView, string Value, TRaveDataField Field, string LookupField, string LookupDisplay, string LookupInvalid)
        {
            TStringList FilterList = new TStringList();
            FilterList.Add(LookupField);
            FilterList.Add("=");
            FilterList.AddObject(Value, Field);
            LookupDataView.SetFilter(FilterList);
            FilterList.Free();
            LookupDataView.First();
            if (LookupDataView.Eof()) return LookupInvalid;
            return ProcessDataStr(null, LookupDataView, LookupDisplay);
        }

        /// <summary>The component name of a view's field: the view name followed by the field name's letters, digits and underscores.</summary>
        public static string CreateFieldName(string ViewName, string FieldName)
        {
            StringBuilder Result = new StringBuilder(ViewName);
            foreach (char C in FieldName ?? "")
            {
                if (char.IsLetterOrDigit(C) || C == '_') Result.Append(C);
            }
            return Result.ToString();
        }
    }
}
