using _ddv = Taldara.Rave.Units.RvDirectDataView;
using _u = Taldara.Rave.Units.RvUtil;

namespace Taldara.Rave
{
    public partial class TRaveDataView
    {
        /// <summary>
        /// Opens the view: binds its connection (OpenDataEvent) and asks it to open (event 9).
        /// A view whose connection cannot be opened aborts the report; Close undoes both.
        /// </summary>
        public override void Open()
        {
            if (!DataOpened)
            {
                base.Open();
                DataOpened = _ddv.RaveDataSystem.OpenDataEvent(ConnectionName, DataCon) && _ddv.RaveDataSystem.CallEvent(9, DataCon);
                FActive = DataOpened;
                if (!DataOpened)
                {
                    _u.AbortReport(this);
                }
                else
                {
                    IndexFields();
                }
            }
        }

        /// <summary>
        /// Lists the view's data fields by name for FieldByName and points each at its column in
        /// the connection's rows (the column order of event 4); a field with no column reads null.
        /// </summary>
        protected internal void IndexFields()
        {
            Elrevia.Vcl.TStringList Columns = new Elrevia.Vcl.TStringList();
            if (_ddv.RaveDataSystem.CallEvent(4, DataCon))
            {
                int Count = _ddv.RaveDataSystem.ReadInt();
                for (int I = 0; I < Count; I++)
                {
                    string Name = "";
                    for (string Tag = _ddv.RaveDataSystem.ReadStr(); Tag != ""; Tag = _ddv.RaveDataSystem.ReadStr())
                    {
                        string Value = _ddv.RaveDataSystem.ReadStr();
                        if (Tag == "N") Name = Value;
                    }
                    Columns.Add(Name);
                }
            }
            FieldNameList.Clear();
            for (int I = 0; I < ChildCount; I++)
            {
                TRaveDataField Field = GetChild(I) as TRaveDataField;
                if (Field != null)
                {
                    string Name = _u.StripJoinChars(Field.FieldName);
                    FieldNameList.AddObject(Name, Field);
                    Field.DataIndex = Columns.IndexOf(Name);
                }
            }
            Columns.Free();
        }
    }
}
