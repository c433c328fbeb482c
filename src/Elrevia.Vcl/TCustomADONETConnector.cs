/*
 * Presents an ADO.NET DataTable as a record-oriented dataset: rows are read and navigated through
 * the table's DefaultView, and each record buffer's cache entry holds both the view position
 * (RecordNumber) and the DataRow it shows. Edits and inserts are made on a detached scratch row
 * kept in FieldBuffer, which InternalAddRecord or the post logic writes back into the table. The
 * sort order is kept in three linked states (FIndexFields, FSort, FIndexFieldNames); an emptied
 * cache is rebuilt from the others on demand. A master data link adds a detail filter to the view.
 * ViewChanged, attached in InternalOpen and detached in InternalClose, renumbers cached records
 * whenever the view changes. ApplyUpdates sends logged changes through a DbDataAdapter and merges
 * the results back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using static Elrevia.Vcl.Units.SysUtils;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{

  [TUnitName("Elrevia.Vcl.ADONETDb")]
  public partial class TCustomADONETConnector : TCustomConnector
  {

    /// <summary>
    /// The backing table. CreateDataTable and LoadFromFile assign it, and IsCursorOpen treats any
    /// non-null value as an open cursor.
    /// </summary>
    internal  DataTable FDataTable;

    /// <summary>
    /// Temporary buffer in which FindRecord loads each candidate row so that an OnFilterRecord
    /// handler can read its fields.
    /// </summary>
    internal  IntPtr FFilterBuffer;

    /// <summary>
    /// Non-zero only while ApplyUpdates passes error rows to BeforeUpdateError. While it is set,
    /// GetActiveRecBuf returns it in browse state, so field reads show the failing row. It is reset
    /// to IntPtr.Zero in a finally block.
    /// </summary>
    internal  IntPtr FErrorBuffer;

    internal  string FDetailFilter;

    /// <summary>
    /// Cached semicolon-separated index field list. When it is empty, GetIndexFieldNames rebuilds
    /// it from FIndexFields.
    /// </summary>
    internal  string FIndexFieldNames;

    /// <summary>
    /// Starts as true in the constructor. When it is false, added rows and a switch-off are
    /// followed by AcceptChanges, so no change log builds up.
    /// </summary>
    internal  bool FLogChanges;

    /// <summary>
    /// Cached DefaultView sort expression. When it is empty, the Sort getter regenerates it from
    /// FIndexFields.
    /// </summary>
    internal  string FSort;

    internal  TObjectList FIndexFields;

    internal  TMasterDataLink FMasterDataLink;

    internal  TCustomADONETConnector FParentDataSet;

    /// <summary>
    /// Set by DefChanged and read by stored_FieldDefs to decide whether FieldDefs are persisted.
    /// </summary>
    internal  bool FStoreDefs;

    /// <summary>
    /// Each handler field below holds at most one delegate. Its accessors read and write it inside
    /// Monitor.Enter and Monitor.Exit on this instance.
    /// </summary>
    internal  TDataSetNotifyEvent FBeforeApplyUpdates;

    internal  TDataSetNotifyEvent FAfterApplyUpdates;

    internal  TADONETUpdateErrorEvent FBeforeUpdateError;

    /// <summary>
    /// Appends the dataset field name for the column named Field, with a ';' before it if the
    /// builder already has text. FieldNo is 1-based, hence the IndexOf + 1.
    /// </summary>
    internal  void AddFieldToList(StringBuilder SB, string Field)
    {
      if (SB.Length > 0)
      {
        SB.Append(';');
      }
      SB.Append(FieldNameForColumnName(Field, DataTable.Columns.IndexOf(Field) + 1));
    }

    /// <summary>
    /// Builds a semicolon list of dataset field names for the columns. For example, columns "Id"
    /// (ordinal 0) and "Name" (ordinal 1) with unrenamed fields give "Id;Name". A null or empty
    /// array gives "".
    /// </summary>
    internal   string FieldListForColumns(params DataColumn[] Cols)
    {
      int Last, OrdI;
      StringBuilder SB;
      string Result;

      if (Cols != null)
      {
        Cols = (DataColumn[]) Cols.Clone();
      }
      if ((Cols != null ? Cols.Length : 0) == 0)
      {
        Result = "";
      }
      else
      {
        SB = new StringBuilder();
        OrdI = 0;
        Last = (Cols != null ? Cols.Length : 0) - 1;
        if (OrdI <= Last)
          do
          {
            SB.Append(FieldNameForColumnName(Cols[OrdI].ColumnName, Cols[OrdI].Ordinal + 1));
            // The separator goes only between names, never after the last one.
            if (OrdI < (Cols != null ? Cols.Length : 0) - 1)
              SB.Append(';');
            OrdI++;
          } while (!(OrdI == Last + 1));
        Result = SB.ToString();
      }
      return Result;
    }

    /// <summary>
    /// Finds the field name that AddColumnFieldDef gave to column number FldNo, trying the same
    /// sequence: Name, then Name_1, Name_2 and so on, or COLUMN1, COLUMN2 and so on when Name is
    /// empty. For example, if two columns are both named "Total", the second one's field is
    /// "Total_1". For FldNo 2, "Total" has FieldNo 1, so the loop moves on to "Total_1", which
    /// matches. The loop ends only when a field with that FieldNo is reached.
    /// </summary>
    internal  string FieldNameForColumnName(string Name, int FldNo)
    {
      int Ord;
      string Result;

      Ord = 0;
      Result = Name;
      while (String.IsNullOrEmpty(Result) || FieldByName(Result).FieldNo != FldNo)
      {
        Ord++;
        if (String.IsNullOrEmpty(Name))
          Result = Format("COLUMN%d", new object[] {Ord});
        else
          Result = Format("%s_%d", new object[] {Name, Ord});
      }
      return Result;
    }

    /// <summary>
    /// Parses a DataView sort string into an index definition. Fields lists every named field, and
    /// DescFields lists the ones followed by DESC. Positions are 1-based. A word is handled when a
    /// space or comma ends it. ThisField holds the last field whose direction may still follow. For
    /// example, "Name DESC,Id ASC" gives Fields "Name;Id" and DescFields "Name".
    /// </summary>
    internal  TIndexDef GenerateIndexForSort(string SortString)
    {
      int Pos, Start;
      int Len;
      StringBuilder FieldList;
      StringBuilder DescFieldList;
      StringBuilder ThisField;
      TIndexDef Result;
      string FieldName;

      Len = (SortString != null ? SortString.Length : 0);
      FieldList = new StringBuilder(Len);
      DescFieldList = new StringBuilder(Len);
      ThisField = new StringBuilder();
      Pos = 1;
      Start = 1;
      if (Pos <= Len)
        do
        {
          switch (SortString[Pos - 1])
          {
            case ' ':
            case ',':
              if (Pos > Start)
              {
                FieldName = SortString.Substring(Start - 1, Pos - Start);
                // ASC keeps the default ascending direction, so the pending field is just dropped.
                if (CompareText(FieldName, "ASC") == 0)
                  ThisField.Remove(0, ThisField.Length);
                else if (CompareText(FieldName, "DESC") == 0 && ThisField.Length > 0)
                {
                  if (DescFieldList.Length > 0)
                    DescFieldList.Append(';');
                  DescFieldList.Append(ThisField.ToString());
                  ThisField.Remove(0, ThisField.Length);
                }
                else
                {
                  AddFieldToList(FieldList, FieldName);
                  // A comma ends the field with no direction word, so nothing stays pending. A
                  // space may be followed by ASC or DESC, so the field is kept pending.
                  if (SortString[Pos - 1] == ',')
                    ThisField.Remove(0, ThisField.Length);
                  else
                    AddFieldToList(ThisField, FieldName);
                }
              }
              Pos++;
              Start = Pos;
              break;
            // A bracketed name may contain spaces or commas. The position returned by
            // ADONETDb.EndOfEscapedName is taken as the end of the name, and the name becomes
            // pending, so a following DESC applies to it.
            case '[':
              Start = Pos + 1;
              Pos = ADONETDb.EndOfEscapedName(SortString, Start);
              if (Pos > Start)
              {
                FieldName = SortString.Substring(Start - 1, Pos - Start);
                AddFieldToList(FieldList, FieldName);
                AddFieldToList(ThisField, FieldName);
              }
              Pos++;
              Start = Pos;
              break;
            default:
              Pos++;
              break;
          }
        } while (!(Pos > Len));
      // Case sensitivity of the index mirrors the table's CaseSensitive setting.
      if (DataTable.CaseSensitive)
        Result = new TIndexDef(null, "", FieldList.ToString(), 0);
      else
        Result = new TIndexDef(null, "", FieldList.ToString(), TIndexOptions.ixCaseInsensitive);
      Result.DescFields = DescFieldList.ToString();
      return Result;
    }

    /// <summary>
    /// Returns a unique index for the table's constraints. The primary-key constraint is preferred
    /// and ends the scan at once, with ixPrimary added. Otherwise the first other UniqueConstraint
    /// found is used. With no unique constraints it returns null.
    /// </summary>
    internal  TIndexDef GenerateIndexForUniqueConstraint()
    {
      int Last, Ord, UniqueOrd;
      UniqueConstraint Constraint;
      TIndexDef Result = null;
      TIndexOptions Options;

      if (DataTable.CaseSensitive)
        Options = TIndexOptions.ixUnique;
      else
        Options = TIndexOptions.ixUnique | TIndexOptions.ixCaseInsensitive;
      UniqueOrd = -1;
      Last = DataTable.Constraints.Count - 1;
      Ord = 0;
      if (Ord <= Last)
        do
        {
          if (DataTable.Constraints[Ord] is UniqueConstraint)
          {
            Constraint = (UniqueConstraint) DataTable.Constraints[Ord];
            if (Constraint.IsPrimaryKey)
            {
              Result = new TIndexDef(null, "", FieldListForColumns(Constraint.Columns), Options | TIndexOptions.ixPrimary);
              break;
            }
            if (UniqueOrd < 0)
              UniqueOrd = Ord;
          }
          Ord++;
        } while (!(Ord == Last + 1));
      if (Result == null && UniqueOrd >= 0)
      {
        Constraint = (UniqueConstraint) DataTable.Constraints[UniqueOrd];
        Result = new TIndexDef(null, "", FieldListForColumns(Constraint.Columns), Options);
      }
      return Result;
    }

    /// <summary>
    /// Turns the index fields into a DataView sort string, using the real column name through
    /// FieldNo - 1 when a table exists, because a field's name may be a renamed variant of its
    /// column's. For example, fields Id and Name give "Id, Name, ", which is trimmed and given "
    /// ASC" to become "Id, Name ASC", with each name passed through ValidFieldNameForExpression.
    /// Calculated and lookup fields raise a database error.
    /// </summary>
    internal  string GenerateSortForFields(TList Fields)
    {
      TField Field;
      StringBuilder SB;
      int Last, Ord;
      string Result;

      if (Fields.Count == 0)
        Result = "";
      else
      {
        SB = new StringBuilder();
        Ord = 0;
        Last = Fields.Count - 1;
        if (Ord <= Last)
        {
          do
          {
            Field = Fields[Ord] as TField;
            switch (Field.FieldKind)
            {
              case TFieldKind.fkData:
              case TFieldKind.fkInternalCalc:
              case TFieldKind.fkAggregate:
                break;
              case TFieldKind.fkCalculated:
              case TFieldKind.fkLookup:
                Db.DatabaseError(NetDataConst.SCantUseCalcField, Field);
                break;
            }
            if (DataTable != null)
              SB.Append(ADONETDb.ValidFieldNameForExpression(DataTable.Columns[Field.FieldNo - 1].ColumnName));
            else
              SB.Append(ADONETDb.ValidFieldNameForExpression(Field.FieldName));
            SB.Append(", ");
            Ord++;
          } while (Ord != Last + 1);
        }
        // Removes the trailing ", ". The Count check above guarantees that at least one name was
        // written.
        SB.Length = SB.Length - 2;
        SB.Append(" ASC");
        Result = SB.ToString();
      }
      return Result;
    }

    /// <summary>
    /// Builds the row filter for the view. With no active master link it is just Filter when
    /// Filtered is on. Otherwise an optional "(Filter) AND " prefix is followed by one GetFilterStr
    /// condition per master field, joined with " AND ". The detail side of the condition at
    /// position N is index field N when one exists, or the master field itself otherwise.
    /// </summary>
    internal  string GetDetailFilterStr()
    {
      int Last, Ord;
      StringBuilder FilterStr;
      TField Field;
      string Result;

      if (!MasterDataLink.Active || MasterDataLink.Fields.Count == 0)
      {
        if (Filtered)
          Result = Filter;
        else
          Result = "";
      }
      else
      {
        FilterStr = new StringBuilder();
        if (Filtered && (Filter != null ? Filter.Length : 0) > 0)
        {
          FilterStr.AppendFormat("({0})", Filter);
          FilterStr.Append(" AND ");
        }
        Ord = 0;
        Last = MasterDataLink.Fields.Count - 1;
        if (Ord <= Last)
        {
          do
          {
            if (IndexFieldCount > Ord)
              Field = this[Ord];
            else
              Field = MasterDataLink.Fields[Ord] as TField;
            FilterStr.Append(GetFilterStr(Field, (MasterDataLink.Fields[Ord] as TField).Value, false));
            if (Ord != MasterDataLink.Fields.Count - 1)
              FilterStr.Append(" AND ");
            Ord++;
          } while (Ord != Last + 1);
        }
        Result = FilterStr.ToString();
      }
      return Result;
    }

    internal TField GetIndexField(int Index)
    {
      TField Result;

      Result = FIndexFields[Index] as TField;
      return Result;
    }

    internal  int GetIndexFieldCount()
    {
      int Result;

      Result = FIndexFields.Count;
      return Result;
    }

    /// <summary>
    /// Rebuilds and caches the name list from FIndexFields only when the cached string is empty and
    /// there are index fields.
    /// </summary>
    internal  string GetIndexFieldNames()
    {
      int Last, Ord;
      StringBuilder Result;
      string result;

      if ((FIndexFieldNames != null ? FIndexFieldNames.Length : 0) == 0 && IndexFieldCount > 0)
      {
        Result = new StringBuilder();
        Ord = 0;
        Last = IndexFieldCount - 1;
        if (Ord <= Last)
        {
          do
          {
            Result.Append((FIndexFields[Ord] as TField).FieldName);
            if (Ord < IndexFieldCount - 1)
              Result.Append(';');
            Ord++;
          } while (Ord != Last + 1);
        }
        FIndexFieldNames = Result.ToString();
      }
      result = FIndexFieldNames;
      return result;
    }

    /// <summary>
    /// Returns the row's values for the index fields in index order, or an empty array when there
    /// are none. These serve as keys for DataView.Find and FindRows, which search by the view's
    /// Sort columns, so the order must match Sort.
    /// </summary>
    internal  object[] GetKeyValues(DataRow Row)
    {
      int Last, Ord;
      object[] Result;

      Result = new object[IndexFieldCount > 0 ? IndexFieldCount : 0];
      Last = (Result != null ? Result.Length : 0) - 1;
      Ord = 0;
      if (Ord <= Last)
        do
        {
          Result[Ord] = Row[GetIndexField(Ord).FieldNo - 1];
          Ord++;
        } while (!(Ord == Last + 1));
      return Result;
    }

    internal  string GetMasterFields()
    {
      string Result;

      Result = MasterDataLink.FieldNames;
      return Result;
    }

    /// <summary>
    /// Linear search of DataTable.Rows in table order (not view order), starting at StartAt.
    /// Returns -1 if the row is not found. A detached row raises SRowNotInTable.
    /// </summary>
    internal  int IndexOfRow(DataRow Row, int StartAt)
    {
      int Last, Ord;
      int Result;

      if (Row.RowState == DataRowState.Detached)
        Db.DatabaseError(NetDataConst.SRowNotInTable, null);
      Result = -1;
      Last = DataTable.Rows.Count - 1;
      Ord = StartAt;
      if (Ord <= Last)
        do
        {
          if (Object.Equals(DataTable.Rows[Ord], Row))
          {
            Result = Ord;
            break;
          }
          Ord++;
        } while (!(Ord == Last + 1));
      return Result;
    }

    /// <summary>
    /// Returns the row's position in DefaultView, or -1. With a Sort, Find gives some row with
    /// equal keys. The walk goes backward from there while the keys still match, and then the
    /// forward scan starts just after the Find position. For example, if rows 3 to 5 share the key
    /// and Find returns 4, rows 4 and 3 are checked, the walk stops at 2, and the scan then covers
    /// 5 onward. Without a Sort, only the forward scan from the caller's StartAt runs.
    /// </summary>
    internal  int IndexOfViewRow(DataRow Row, int StartAt)
    {
      int KeyLast, Ord, KeyOrd, Last;
      bool Match;
      object[] Keys;

      if (!String.IsNullOrEmpty(Sort))
      {
        Keys = GetKeyValues(Row);
        StartAt = DataTable.DefaultView.Find(Keys);
        if (StartAt < 0)
          return -1;
        Match = true;
        Ord = StartAt;
        if (Ord >= 0)
        {
          do
          {
            if (Object.Equals(DataTable.DefaultView[Ord].Row, Row))
              return Ord;
            KeyOrd = 0;
            KeyLast = GetIndexFieldCount() - 1;
            if (KeyLast >= KeyOrd)
            {
              do
              {
                if (!Object.Equals(DataTable.DefaultView[Ord].Row[GetIndexField(KeyOrd).FieldNo - 1], Keys[KeyOrd]))
                {
                  Match = false;
                  break;
                }
                KeyOrd++;
              } while (!(KeyOrd == KeyLast + 1));
            }
            if (!Match)
              break;
            Ord--;
          } while (!(Ord == -1));
        }
        StartAt++;
      }
      Last = GetRecordCount() - 1;
      Ord = StartAt;
      if (Last >= Ord)
        do
        {
          if (Object.Equals(DataTable.DefaultView[Ord].Row, Row))
            return Ord;
          Ord++;
        } while (!(Ord == Last + 1));
      return -1;
    }

    /// <summary>
    /// Replaces an index field, clears both cached forms so they regenerate from FIndexFields, and,
    /// when the dataset is open, re-sorts the view and moves to the first record.
    /// </summary>
    internal  void SetIndexField(int Index, [In] TField Value)
    {
      GetIndexField(Index).Assign(Value);
      FIndexFieldNames = "";
      FSort = "";
      if (Active)
      {
        DataTable.DefaultView.Sort = Sort;
        First();
      }
    }

    /// <summary>
    /// Compares ordinally, with null treated as "", so setting the same names again causes no
    /// re-sort. Clearing FSort makes the Sort getter rebuild it from the new field list.
    /// </summary>
    internal  void SetIndexFieldNames([In] string Value)
    {
      if (String.CompareOrdinal(IndexFieldNames ?? "", Value ?? "") != 0)
      {
        FSort = "";
        FIndexFields.Clear();
        if (!String.IsNullOrEmpty(Value))
          GetFieldList(FIndexFields, Value);
        FIndexFieldNames = Value;
        if (Active)
        {
          DataTable.DefaultView.Sort = Sort;
          First();
        }
      }
    }

    /// <summary>
    /// Turning logging off accepts every pending change, so ChangeCount drops to 0 and ApplyUpdates
    /// finds nothing to send.
    /// </summary>
    internal  void SetLogChanges([In] bool Value)
    {
      if (Value != FLogChanges)
      {
        FLogChanges = Value;
        if (!Value && DataTable != null)
          DataTable.AcceptChanges();
      }
    }

    internal  void SetMasterFields([In] string Value)
    {
      MasterDataLink.FieldNames = Value;
    }

    /// <summary>
    /// Keeps each cache entry's RecordNumber aligned with DefaultView after a list change; other
    /// change types are ignored. ItemAdded: the entry for the new row gets NewIndex, and others at
    /// or past it shift up, so entries 2, 3, 4 with an insert at 3 become 2, 4, 5. ItemDeleted:
    /// entries past the index shift down. ItemMoved from 5 to 2: 5 becomes 2 and 2 to 4 become 3 to
    /// 5. In every case the cursor follows NewIndex.
    /// </summary>
    internal  void ViewChanged(object Sender, ListChangedEventArgs Args)
    {
      int Ord, Seq, Last;

      switch (Args.ListChangedType)
      {
        case ListChangedType.ItemAdded:
          Last = (FRecordCache != null ? FRecordCache.Length : 0) - 1;
          Ord = 0;
          if (Last >= Ord)
            do
            {
              if (Object.Equals(FRecordCache[Ord].DataRow, DataTable.DefaultView[Args.NewIndex].Row))
                FRecordCache[Ord].RecordNumber = Args.NewIndex;
              else
              {
                Seq = FRecordCache[Ord].RecordNumber;
                if (Seq >= Args.NewIndex)
                  FRecordCache[Ord].RecordNumber = Seq + 1;
              }
              Ord++;
            } while (!(Ord == Last + 1));
          FCursorPos = Args.NewIndex;
          break;
        case ListChangedType.ItemDeleted:
          Last = (FRecordCache != null ? FRecordCache.Length : 0) - 1;
          Ord = 0;
          if (Last >= Ord)
            do
            {
              Seq = FRecordCache[Ord].RecordNumber;
              if (Seq > Args.NewIndex)
                FRecordCache[Ord].RecordNumber = Seq - 1;
              Ord++;
            } while (!(Ord == Last + 1));
          FCursorPos = Args.NewIndex;
          // After the last row is deleted, NewIndex equals the new count. For example, deleting
          // index 4 of 5 rows leaves 4 rows, so the cursor is moved back to 3.
          if (FCursorPos == GetRecordCount())
            FCursorPos--;
          break;
        case ListChangedType.ItemMoved:
          Last = (FRecordCache != null ? FRecordCache.Length : 0) - 1;
          Ord = 0;
          if (Last >= Ord)
            do
            {
              Seq = FRecordCache[Ord].RecordNumber;
              if (Seq == Args.OldIndex)
                FRecordCache[Ord].RecordNumber = Args.NewIndex;
              else
                if (Seq >= Args.NewIndex && Seq < Args.OldIndex)
                  FRecordCache[Ord].RecordNumber = Seq + 1;
                else
                  if (Seq > Args.OldIndex && Seq <= Args.NewIndex)
                    FRecordCache[Ord].RecordNumber = Seq - 1;
              Ord++;
            } while (!(Ord == Last + 1));
          FCursorPos = Args.NewIndex;
          break;
      }
    }

    /// <summary>
    /// Chooses the default order in this sequence: the table's PrimaryKey, then a unique
    /// constraint, then an index built from the view's Sort. GenerateIndexForSort always returns an
    /// index, so IndexFieldNames is used only when there is no DataTable.
    /// </summary>
    protected internal override TIndexDef PSGetDefaultOrder()
    {
      string FldList;
      TIndexDef Result = default(TIndexDef);

      if (Result == null)
      {
        if (DataTable != null)
        {
          FldList = FieldListForColumns(DataTable.PrimaryKey);
          if (!String.IsNullOrEmpty(FldList))
          {
            if (DataTable.CaseSensitive)
              Result = new TIndexDef(null, "", FldList, TIndexOptions.ixPrimary | TIndexOptions.ixUnique);
            else
              Result = new TIndexDef(null, "", FldList, TIndexOptions.ixPrimary | TIndexOptions.ixUnique | TIndexOptions.ixCaseInsensitive);
          }
          if (Result == null)
            Result = GenerateIndexForUniqueConstraint();
          if (Result == null)
            Result = GenerateIndexForSort(DataTable.DefaultView.Sort);
        }
        if (Result == null && !String.IsNullOrEmpty(IndexFieldNames))
          Result = new TIndexDef(null, "", IndexFieldNames, 0);
      }
      return Result;
    }

    /// <summary>
    /// Falls back to the table's primary-key columns, as field names, when the inherited key fields
    /// are empty.
    /// </summary>
    protected internal override string PSGetKeyFields()
    {
      string Result;
      Result = base.PSGetKeyFields();
      if (String.IsNullOrEmpty(Result))
      {
        if (DataTable != null)
          Result = FieldListForColumns(DataTable.PrimaryKey);
      }
      return Result;
    }

    protected internal override bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta)
    {
      bool Result = false;
      return Result;
    }

    /// <summary>
    /// Copies the current master values into the link fields of a new detail record, so the record
    /// meets the detail filter. A link field is the index field at the same position, or a field
    /// with the master field's name; if FindField finds none, that link is skipped. The base call
    /// comes last, so its handler already sees these values.
    /// </summary>
    protected internal override void DoOnNewRecord() {
      int Last;
      int Ord;
      TField Field;

      if (this.MasterDataLink.Active && this.MasterDataLink.Fields.Count > 0)
      {
        Last = this.MasterDataLink.Fields.Count - 1;
        Ord = 0;
        if (Ord <= Last)
          do
          {
            if (this.IndexFieldCount > Ord)
              Field = this[Ord];
            else
              Field = FindField((this.MasterDataLink.Fields[Ord] as TField).FieldName);
            if (Field != null)
              Field.Assign(this.MasterDataLink.Fields[Ord] as TField);
            Ord++;
          } while (Ord != Last + 1);
      }
      base.DoOnNewRecord();
    }

    protected internal override void DefChanged(object Sender)
    {
      FStoreDefs = true;
    }

    /// <summary>
    /// Implements FindFirst, FindNext and the related searches. Origin starts one step outside the
    /// view (-1 or Count), so the first step lands on 0 or Count-1; when Restart is false it starts
    /// from the current record instead. Each row in the step direction is tested against the Filter
    /// text and then against OnFilterRecord. The first accepted row becomes current, centred in the
    /// buffers, and Found is set.
    /// </summary>
    protected internal override bool FindRecord(bool Restart, bool GoForward)
    {
      IntPtr RecBuf = default(IntPtr);
      bool Result = default(bool);

      CheckBrowseMode();
      SetFound(false);
      UpdateCursorPos();
      CursorPosChanged();
      if (!GetActiveRecBuf(ref RecBuf))
        Db.DatabaseError(NetDataConst.SInvalidRecordBuffer, null);
      DoBeforeScroll();
      int Origin, NextOrd, index, Last;
      DataRow Row;
      DataView DetailRows;
      bool Accepted;
      int CacheIndex = BufferToIndex(RecBuf);
      int Dir;
      if (GoForward)
      {
        Origin = -1;
        Dir = 1;
      }
      else
      {
        Dir = -1;
        Origin = GetRecordCount();
      }
      if (!Restart)
        Origin = FRecordCache[CacheIndex].RecordNumber;
      if (!Filtered && (Filter != null ? Filter.Length : 0) > 0)
      {
        // The filter text is not applied to the view while Filtered is off, so it is joined
        // here to the master condition that GetDetailFilterStr gives.
        string DetailFilter = GetDetailFilterStr();
        DetailRows = new DataView(DataTable, String.IsNullOrEmpty(DetailFilter) ? Filter : "(" + Filter + ") AND " + DetailFilter, Sort, DataViewRowState.CurrentRows);
      }
      else
        DetailRows = null;
      // Step before testing, so a non-restart search never tests the record it starts from.
      Origin += Dir;
      index = 0;
      if (OnFilterRecord != null)
      {
        FFilterBuffer = TempBuffer();
        index = BufferToIndex(FFilterBuffer);
        FRecordCache[index].BookmarkFlag = TBookmarkFlag.bfCurrent;
      }
      while (Origin >= 0 && Origin < GetRecordCount() && !(Found))
      {
        Row = DataTable.DefaultView[Origin].Row;
        if (DetailRows != null)
        {
          Accepted = false;
          if (!String.IsNullOrEmpty(Sort))
          {
            object[] Keys = GetKeyValues(Row);
            DataRowView[] Rows = DetailRows.FindRows(Keys);
            Last = (Rows != null ? Rows.Length : 0) - 1;
            NextOrd = 0;
            if (Last >= NextOrd)
              do
              {
                if (Object.Equals(Rows[NextOrd].Row, Row))
                {
                  Accepted = true;
                  break;
                }
                NextOrd++;
              } while (!(NextOrd == Last + 1));
          }
          else
          {
            // Without a Sort, DetailRows is a subset of DefaultView in the same table order, so a
            // row at view position Origin can only be at that index or earlier in DetailRows. A
            // backward scan from min(Origin, Count-1) is therefore enough.
            NextOrd = Origin;
            if (DetailRows.Count <= NextOrd)
              NextOrd = DetailRows.Count - 1;
            for (; NextOrd >= 0 && !Accepted; NextOrd--)
            {
              if (Object.Equals(DetailRows[NextOrd].Row, Row))
              {
                Accepted = true;
                break;
              }
            }
          }
        }
        else
          Accepted = true;
        // The candidate is loaded into the temporary buffer so the handler's field reads see that
        // row and not the current record.
        if (Accepted && OnFilterRecord != null)
        {
          FRecordCache[index].RecordNumber = Origin;
          SetRecordBufferToRow(index, DataTable.DefaultView[Origin].Row);
          OnFilterRecord(this, ref Accepted);
        }
        if (Accepted)
        {
          FCursorPos = Origin;
          Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
          SetFound(true);
        }
        else
          Origin += Dir;
      }
      Result = Found;
      if (Result)
        DoAfterScroll();
      return Result;
    }

    /// <summary>
    /// Chooses the buffer that field access should use in the current state: the error buffer
    /// during update-error callbacks, no buffer when browsing an empty dataset, the calc buffer
    /// during calculation, and the active buffer otherwise. Returns false when no buffer applies.
    /// </summary>
    protected internal  bool GetActiveRecBuf(ref IntPtr RecBuf)
    {
      switch (State)
      {
        case TDataSetState.dsBrowse:
        case TDataSetState.dsBlockRead:
          if (FErrorBuffer != IntPtr.Zero)
            RecBuf = FErrorBuffer;
          else
            if (IsEmpty())
              RecBuf = IntPtr.Zero;
            else
              RecBuf = ActiveBuffer();
          break;
        case TDataSetState.dsEdit:
        case TDataSetState.dsInsert:
        case TDataSetState.dsNewValue:
        case TDataSetState.dsOldValue:
        case TDataSetState.dsCurValue:
          RecBuf = ActiveBuffer();
          break;
        case TDataSetState.dsCalcFields:
        case TDataSetState.dsInternalCalc:
          RecBuf = CalcBuffer;
          break;
        default:
          RecBuf = IntPtr.Zero;
          break;
      }
      return RecBuf != IntPtr.Zero;
    }

    public override bool GetCanModify()
    {
      bool Result;

      CheckActive();
      Result = DataTable.DefaultView.AllowEdit;
      return Result;
    }

    public override TDataSource GetDataSource()
    {
      TDataSource Result; 
      Result = MasterDataLink.DataSource;
      return Result;
    }

    /// <summary>
    /// Counts DefaultView rows, so the count reflects the row filter and detail filter and not the
    /// whole table.
    /// </summary>
    public override int GetRecordCount()
    {
      int Result;

      CheckActive();
      Result = DataTable.DefaultView.Count;
      return Result;
    }

    /// <summary>
    /// The State parameter is the requested value kind, and base.State is the dataset's own state.
    /// Old values come from the stored row's Original version. New values in browse state use
    /// Proposed when the row has one, and Current otherwise. In edit state, the Current version of
    /// the scratch edit row holds the edited values. A missing version, such as Original on an
    /// added row, gives Null.
    /// </summary>
    [return: Variant]
    protected internal override object GetStateFieldValue(TDataSetState State, TField Field)
    {
      IntPtr RecBuf = default(IntPtr);
      object Result;
      DataRowVersion Version;
      DataRow Row;

      if (IsEmpty() || base.State < TDataSetState.dsBrowse || base.State > TDataSetState.dsEdit)
        Result = Variants.Null();
      else
        if (Field.FieldNo > 0 && State >= TDataSetState.dsNewValue && State <= TDataSetState.dsOldValue)
        {
          if (!GetActiveRecBuf(ref RecBuf))
            Result = Variants.Null();
          else
          {
            if (State == TDataSetState.dsOldValue)
            {
              Version = DataRowVersion.Original;
              Row = FRecordCache[BufferToIndex(RecBuf)].DataRow as DataRow;
            }
            else
              if (base.State == TDataSetState.dsBrowse)
              {
                Version = DataRowVersion.Proposed;
                Row = FRecordCache[BufferToIndex(RecBuf)].DataRow as DataRow;
                if (!Row.HasVersion(Version))
                  Version = DataRowVersion.Current;
              }
              else
              {
                Version = DataRowVersion.Current;
                Row = FRecordCache[BufferToIndex(RecBuf)].FieldBuffer as DataRow;
              }
            if (Row.HasVersion(Version))
              Result = Row[Field.FieldNo - 1, Version];
            else
              Result = Variants.Null();
          }
        }
        else
          Result = base.GetStateFieldValue(State, Field);
      return Result;
    }

    /// <summary>
    /// Posts the scratch row into the table. The bookmark flag selects a view position: 0 for BOF,
    /// the row count for EOF, and the cursor otherwise. When not appending, that view row's table
    /// index is found so InsertAt places the new row beside it. The search starts at 0 when sorted,
    /// because table order is then unrelated to view order. Unsorted, a filtered view row's table
    /// index is at least its view index, so the search can start there.
    /// </summary>
    protected internal override void InternalAddRecord(IntPtr Buffer, bool Append)
    {
      int Ord, BookmarkFlag;
      DataRow DataRow;

      InternalPost();
      Ord = BufferToIndex(Buffer);
      DataRow = FRecordCache[Ord].FieldBuffer as DataRow;
      switch (FRecordCache[Ord].BookmarkFlag)
      {
        case TBookmarkFlag.bfBOF:
          BookmarkFlag = 0;
          break;
        case TBookmarkFlag.bfEOF:
          BookmarkFlag = DataTable.Rows.Count;
          break;
        default:
          BookmarkFlag = FCursorPos;
          break;
      }
      SetRecordBufferToRow(Ord, DataRow);
      // The scratch row itself goes into the table, so it stops being this entry's edit copy.
      FRecordCache[Ord].FieldBuffer = null;
      if (Append || DataTable.Rows.Count == 0)
        DataTable.Rows.Add(DataRow);
      else
      {
        int StartAt;
        if (!String.IsNullOrEmpty(Sort))
          StartAt = 0;
        else
          StartAt = BookmarkFlag;
        StartAt = IndexOfRow(DataTable.DefaultView[BookmarkFlag].Row, StartAt);
        DataTable.Rows.InsertAt(DataRow, StartAt);
        if (String.IsNullOrEmpty(Sort) && LogChanges)
        {
          // Setting and then clearing a sort makes DefaultView rebuild its index. The record
          // number and cursor are then pinned to the requested view position.
          DataTable.DefaultView.Sort = ADONETDb.ValidFieldNameForExpression(DataTable.Columns[0].ColumnName) + " ASC";
          DataTable.DefaultView.Sort = "";
          FRecordCache[Ord].RecordNumber = BookmarkFlag;
          FCursorPos = BookmarkFlag;
        }
      }
      // Without logging, the new row is accepted at once and reads as Unchanged, so it never
      // counts toward ChangeCount.
      if (!LogChanges)
        DataTable.AcceptChanges();
      CursorPosChanged();
      FRecordCache[Ord].BookmarkFlag = TBookmarkFlag.bfCurrent;
      UpdateCursorPos();
    }

    /// <summary>
    /// Keeps the DataTable itself but drops all record buffers and stops listening to view changes.
    /// A new delegate works for -= because delegates compare equal by target and method.
    /// </summary>
    protected internal override void InternalClose() {
      BindFields(false);
      if (DefaultFields)
        DestroyFields();
      FIndexFields.Clear();
      FRecordCache = new TDataRowInfo[0];
      if (DataTable != null)
        DataTable.DefaultView.ListChanged -= new ListChangedEventHandler(ViewChanged);
      FDetailFilter = "";
    }

    /// <summary>
    /// Deleting the row removes it from the current-rows view, and the view's ItemDeleted
    /// notification then renumbers the cache and moves the cursor.
    /// </summary>
    protected internal override void InternalDelete()
    {
      DataTable.DefaultView[FCursorPos].Row.Delete();
    }

    /// <summary>
    /// Copies every column of the stored row into a detached NewRow, so edits stay out of the table
    /// until posted. An existing scratch row is reused and overwritten.
    /// </summary>
    protected internal override void InternalEdit()
    {
      int Ord, Last;
      int RecordNumber = BufferToIndex(ActiveBuffer());

      CheckActive();
      if (FRecordCache[RecordNumber].FieldBuffer == null)
        FRecordCache[RecordNumber].FieldBuffer = DataTable.NewRow();
      Last = DataTable.Columns.Count - 1;
      Ord = 0;
      if (Ord <= Last)
        do
        {
          (FRecordCache[RecordNumber].FieldBuffer as DataRow)[Ord] = (FRecordCache[RecordNumber].DataRow as DataRow)[Ord];
          Ord++;
        } while (!(Ord == Last + 1));
    }

    /// <summary>
    /// Rebuilds FieldDefs from the table's columns; AddColumnFieldDef skips columns of unknown
    /// type.
    /// </summary>
    protected internal override void InternalInitFieldDefs()
    {
      if (DataTable == null)
        Db.DatabaseError(NetDataConst.SNoDataTable, null);
      FieldDefs.Clear();
      int Last = DataTable.Columns.Count - 1;
      int Ord = 0;
      if (Last >= Ord)
        do
        {
          AddColumnFieldDef(this, DataTable.Columns[Ord], FieldDefs);
          Ord++;
        } while (!(Ord == Last + 1));
    }

    /// <summary>
    /// A new record starts as a detached scratch row with no stored row, flagged bfInserted at the
    /// current cursor position.
    /// </summary>
    protected internal override void InternalInitRecord(IntPtr Buffer)
    {
      int Ord;

      Ord = BufferToIndex(Buffer);
      FRecordCache[Ord].FieldBuffer = DataTable.NewRow();
      FRecordCache[Ord].DataRow = null;
      FRecordCache[Ord].BookmarkFlag = TBookmarkFlag.bfInserted;
      FRecordCache[Ord].RecordNumber = FCursorPos;
    }

    /// <summary>
    /// BeginInit and EndInit group the filter and sort changes on the view. The cursor starts at
    /// -1, before any record, and ViewChanged is attached before the view is configured.
    /// </summary>
    protected internal override void InternalOpen()
    {
      FieldDefs.Updated = false;
      FieldDefs.Update();
      if (DefaultFields)
        CreateFields();
      BindFields(true);
      FCursorPos = -1;
      DataTable.DefaultView.BeginInit();
      DataTable.DefaultView.ListChanged += new ListChangedEventHandler(ViewChanged);
      if (MasterDataLink.Active)
        SetDetailFilter(false);
      else
        if (Filtered)
          DataTable.DefaultView.RowFilter = Filter;
        else
          DataTable.DefaultView.RowFilter = "";
      DataTable.DefaultView.Sort = Sort;
      DataTable.DefaultView.EndInit();
    }

    protected internal override bool IsCursorOpen()
    {
      bool Result;

      Result = DataTable != null;
      return Result;
    }

    /// <summary>
    /// Re-filters the detail rows when the master moves, and returns to the first record only when
    /// SetDetailFilter returns true.
    /// </summary>
    protected internal virtual void MasterChanged(object Sender)
    {
      if (Active)
      {
        CheckBrowseMode();
        if (SetDetailFilter(true))
          First();
      }
    }

    /// <summary>
    /// With no table assigned, one is built from the persistent fields. Nested dataset fields
    /// cannot be served and raise SNoNesting.
    /// </summary>
    protected internal override void OpenCursor(bool InfoQuery) {
      if (DataTable == null) {
        if (DataSetField != null)
          Db.DatabaseError(NetDataConst.SNoNesting, this);
        else
          CreateDataTable(this);
      }
      base.OpenCursor(InfoQuery);
    }

    /// <summary>
    /// Rejects a source that would link this dataset back to itself before assigning it to the
    /// master link.
    /// </summary>
    protected internal virtual void SetDataSource([In] TDataSource Value)
    {
      if (IsLinkedTo(Value))
        Db.DatabaseError(DBConsts.SCircularDataLink, this);
      MasterDataLink.DataSource = Value;
    }

    /// <summary>
    /// Allowed states are dsEdit through dsCalcFields, plus dsNewValue. Read-only fields may still
    /// be written in dsSetKey. Data fields are coerced from the field's type to the column's type
    /// and written into the scratch row. Calculated fields are written into CalcBuffer, matched by
    /// field identity. Fields with FieldNo 0 or less are validated but not stored.
    /// </summary>
    protected internal override void SetFieldData(TField Field, object Data)
    {
      IntPtr RecBuf = default(IntPtr);
      int Ord, Rec, Last;

      if (State < TDataSetState.dsEdit || State > TDataSetState.dsCalcFields && State != TDataSetState.dsNewValue)
        Db.DatabaseError(DBConsts.SNotEditing, this);
      if (Field.ReadOnly && State != TDataSetState.dsSetKey)
        Db.DatabaseErrorFmt(DBConsts.SFieldReadOnly, new object[] {Field.DisplayName}, null);
      if (!GetActiveRecBuf(ref RecBuf))
        Db.DatabaseError(NetDataConst.SInvalidRecordBuffer, null);
      if (Field is TADONETField)
        (Field as TADONETField).ValidateValue(Data);
      if (Field.FieldNo > 0)
      {
        if (Field.FieldKind == TFieldKind.fkData)
        {
          Data = ADONETDb.CoerceDataType(Data, Field.DataType, DataTable.Columns[Field.FieldNo - 1].DataType);
          (FRecordCache[BufferToIndex(RecBuf)].FieldBuffer as DataRow)[Field.FieldNo - 1] = Data;
        }
        else
        {
          Rec = BufferToIndex(RecBuf);
          Last = (FRecordCache[Rec].CalcBuffer != null ? FRecordCache[Rec].CalcBuffer.Length : 0) - 1;
          Ord = 0;
          if (Last >= Ord)
            do
            {
              if (Object.Equals(FRecordCache[Rec].CalcBuffer[Ord].Field, Field))
              {
                FRecordCache[Rec].CalcBuffer[Ord].Value = Data;
                break;
              }
              Ord++;
            } while (!(Ord == Last + 1));
        }
        // Calculation and new-value assignment raise no field-change event; every other state
        // notifies observers.
        switch (State)
        {
          case TDataSetState.dsCalcFields:
          case TDataSetState.dsNewValue:
            break;
          default:
            DataEvent(TDataEvent.deFieldChange, Field);
            break;
        }
      }
    }

    /// <summary>
    /// When the master link is active, the inherited flag is set first, because SetDetailFilter
    /// reads Filtered to compose the combined filter. Otherwise the RowFilter is applied directly.
    /// An open dataset always returns to its first record afterwards.
    /// </summary>
    protected internal override void SetFiltered(bool Value)
    {
      if (Filtered != Value)
      {
        if (Active)
        {
          CheckBrowseMode();
          if (MasterDataLink.Active)
          {
            base.SetFiltered(Value);
            SetDetailFilter(true);
          }
          else
          {
            if (Value)
              DataTable.DefaultView.RowFilter = Filter;
            else
              DataTable.DefaultView.RowFilter = "";
            base.SetFiltered(Value);
          }
          First();
        }
        else
          base.SetFiltered(Value);
      }
    }

    /// <summary>
    /// Only an empty option set is accepted; any option raises SNoFilterOptions.
    /// </summary>
    protected internal override void SetFilterOptions(TFilterOptions Value)
    {
      if (Value != 0)
        Db.DatabaseError(NetDataConst.SNoFilterOptions, null);
    }

    /// <summary>
    /// New filter text is applied to the view only while the dataset is open and Filtered;
    /// otherwise it is only stored.
    /// </summary>
    protected internal override void SetFilterText([In] string Value)
    {
      if (String.CompareOrdinal(Filter ?? "", Value ?? "") != 0)
      {
        if (Active && Filtered)
        {
          CheckBrowseMode();
          if (MasterDataLink.Active)
          {
            base.SetFilterText(Value);
            SetDetailFilter(true);
          }
          else
          {
            DataTable.DefaultView.RowFilter = Value;
            base.SetFilterText(Value);
          }
          First();
        }
        else
          base.SetFilterText(Value);
      }
    }

    /// <summary>
    /// Value is a DefaultView index. The view row is loaded into the active buffer (or the calc
    /// buffer during calculation), the cursor is set, and the buffers are recentred around it
    /// between the scroll events.
    /// </summary>
    public override void SetRecNo(int Value)
    {
      int CacheIndex;

      if (RecNo != Value)
      {
        DoBeforeScroll();
        if (State == TDataSetState.dsCalcFields)
          CacheIndex = BufferToIndex(CalcBuffer);
        else
          CacheIndex = BufferToIndex(ActiveBuffer());
        FRecordCache[CacheIndex].RecordNumber = Value;
        SetRecordBufferToRow(CacheIndex, DataTable.DefaultView[Value].Row);
        FCursorPos = Value;
        Resync(TResyncMode.rmCenter);
        DoAfterScroll();
      }
    }

    protected internal  TFieldDefs get_FieldDefs()
    {
      TFieldDefs Result;

      Result = base.FieldDefs;
      return Result;
    }

    protected internal  void set_FieldDefs(TFieldDefs Value)
    {
      base.FieldDefs = Value;
    }

    /// <summary>
    /// FieldDefs are streamed only once DefChanged has marked them.
    /// </summary>
    protected internal  bool stored_FieldDefs()
    {
      bool Result;

      Result = FStoreDefs;
      return Result;
    }

    protected internal  bool StoreDefs
    {
      get
      {
        bool Result;
 
        Result = FStoreDefs;
        return Result;
      }
      set
      {
        FStoreDefs = value;
      }
    }

    protected internal TMasterDataLink MasterDataLink
    {
      get
      {
        TMasterDataLink Result;

        Result = FMasterDataLink;
        return Result;
      }
    }

    protected internal  TDataSetNotifyEvent get_BeforeApplyUpdates()
    {
      TDataSetNotifyEvent Result;
 
      Monitor.Enter(this);
      Result = FBeforeApplyUpdates;
      Monitor.Exit(this);
      return Result;
    }

    protected internal  void set_BeforeApplyUpdates(TDataSetNotifyEvent Value)
    {
      Monitor.Enter(this);
      FBeforeApplyUpdates = Value;
      Monitor.Exit(this);
    }

    /// <summary>
    /// Holds a single handler: add replaces any previous handler, and remove clears it only if the
    /// same delegate is passed.
    /// </summary>
    [Browsable(false)]
    protected internal  event TDataSetNotifyEvent BeforeApplyUpdates
    {
      add
      {
        set_BeforeApplyUpdates(value);
      }
      remove
      {
        if (get_BeforeApplyUpdates() == value)
          set_BeforeApplyUpdates(null);
      }
    }
 
    protected internal  TDataSetNotifyEvent get_AfterApplyUpdates()
    {
      TDataSetNotifyEvent Result;
 
      Monitor.Enter(this);
      Result = FAfterApplyUpdates;
      Monitor.Exit(this);
      return Result;
    }

    protected internal  void set_AfterApplyUpdates(TDataSetNotifyEvent Value)
    {
      Monitor.Enter(this);
      FAfterApplyUpdates = Value;
      Monitor.Exit(this);
    }

    [Browsable(false)]
    protected internal  event TDataSetNotifyEvent AfterApplyUpdates
    {
      add
      {
        set_AfterApplyUpdates(value);
      }
      remove
      {
        if (get_AfterApplyUpdates() == value)
          set_AfterApplyUpdates(null);
      }
    }
 
    protected internal  TADONETUpdateErrorEvent get_BeforeUpdateError()
    {
      TADONETUpdateErrorEvent Result;
 
      Monitor.Enter(this);
      Result = FBeforeUpdateError;
      Monitor.Exit(this);
      return Result;
    }

    protected internal  void set_BeforeUpdateError(TADONETUpdateErrorEvent Value)
    {
      Monitor.Enter(this);
      FBeforeUpdateError = Value;
      Monitor.Exit(this);
    }

    [Browsable(false)]
    protected internal  event TADONETUpdateErrorEvent BeforeUpdateError
    {
      add
      {
        set_BeforeUpdateError(value);
      }
      remove
      {
        if (get_BeforeUpdateError() == value)
          set_BeforeUpdateError(null);
      }
    }

    protected internal   string IndexFieldNames
    {
      get
      {
        string Result;
 
        Result = GetIndexFieldNames();
        return Result;
      }
      [param: In]
      set
      {
        SetIndexFieldNames(value);
      }
    }

    protected internal    string MasterFields
    {
      get
      {
        string Result;
 
        Result = GetMasterFields();
        return Result;
      }
      [param: In]
      set
      {
        SetMasterFields(value);
      }
    }
 
    /// <summary>
    /// The master link's change notification is routed to MasterChanged, which re-filters this
    /// detail dataset.
    /// </summary>
    public TCustomADONETConnector(Component AOwner) : base(AOwner)
    {
      FIndexFields = new TObjectList(false);
      FLogChanges = true;
      FMasterDataLink = new TMasterDataLink(this);
      FMasterDataLink.set_OnMasterChange(new TNotifyEvent(MasterChanged));
    }

    /// <summary>
    /// Disposed_ makes teardown run once. Close runs first because InternalClose still uses
    /// FIndexFields and the master link. Each FreeAndNil goes through an object local that is then
    /// cast back, so the fields end up null.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        Destroying();
        this.Close();
        Object IndexFieldList = FIndexFields;
        FreeAndNil(ref IndexFieldList);
        FIndexFields = IndexFieldList as TObjectList;
        Object DataLink = FMasterDataLink;
        FreeAndNil(ref DataLink);
        FMasterDataLink = DataLink as TMasterDataLink;
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Sends logged changes through Adapter. With a primary key and an owning DataSet, only a
    /// GetChanges copy is sent and then merged back; otherwise the table itself is sent. Error rows
    /// first go one by one to BeforeUpdateError through the error buffer. A handler that leaves
    /// Action at buaAbort stops the loop and cancels the update. The Before and After handlers run
    /// only when ChangeCount is above zero.
    /// </summary>
    public  void ApplyUpdates(DbDataAdapter Adapter)
    {
      DataRow Row;
      int Ord, Cnt;
      DataTable Table;
      int Index;
      DataView DeletedRows;
      DataRow[] Rows;
      TBeforeUpdateAction Action = default(TBeforeUpdateAction);
      TUpdateKind UpdateKind;
      bool Handled, Changes;
      DataColumn[] PrimaryKey;

      CheckBrowseMode();
      if (ChangeCount > 0)
      {
        if (FBeforeApplyUpdates != null)
          FBeforeApplyUpdates(this);
        PrimaryKey = DataTable.PrimaryKey;
        if ((PrimaryKey != null ? PrimaryKey.Length : 0) > 0 && DataTable.DataSet != null)
          Changes = true;
        else
          Changes = false;
        if (Changes)
          Table = DataTable.GetChanges();
        else
          Table = DataTable;
        // The default Apply means the update goes ahead when there are no error rows or no
        // handler.
        Action = TBeforeUpdateAction.buaApply;
        if (Table.HasErrors && FBeforeUpdateError != null)
        {
          FErrorBuffer = TempBuffer();
          try
          {
          Index = BufferToIndex(FErrorBuffer);
          Rows = Table.GetErrors();
          Cnt = (Rows != null ? Rows.Length : 0) - 1;
          Ord = 0;
          if (Ord <= Cnt)
            do
            {
              Row = Rows[Ord];
              if (Row.RowState != DataRowState.Unchanged)
              {
                FRecordCache[Index].BookmarkFlag = TBookmarkFlag.bfCurrent;
                SetRecordBufferToRow(Index, Row);
                switch (Row.RowState)
                {
                  case DataRowState.Deleted:
                    UpdateKind = TUpdateKind.ukDelete;
                    break;
                  case DataRowState.Modified:
                    UpdateKind = TUpdateKind.ukModify;
                    break;
                  default:
                    UpdateKind = TUpdateKind.ukInsert;
                    break;
                }
                Action = TBeforeUpdateAction.buaAbort;
                Handled = false;
                FBeforeUpdateError(this, Row, UpdateKind, ref Action, ref Handled);
                if (Handled)
                  Row.ClearErrors();
                switch (Action)
                {
                  case TBeforeUpdateAction.buaRevert:
                    Row.RejectChanges();
                    break;
                  case TBeforeUpdateAction.buaApply:
                    break;
                  case TBeforeUpdateAction.buaAccept:
                    Row.AcceptChanges();
                    break;
                }
              }
              Ord++;
            } while (!(Ord == Cnt + 1) && Action != TBeforeUpdateAction.buaAbort);
          }
          finally
          {
            FErrorBuffer = IntPtr.Zero;
          }
        }
        if (Action != TBeforeUpdateAction.buaAbort)
        {
          Adapter.Update(Table);
          // The copy has been updated, so the original's deleted rows are accepted (removed) and
          // its remaining pending changes are discarded. Merge then brings back the updated copy
          // rows, matched by primary key, which is why this mode needs a key.
          if (Changes)
          {
            DeletedRows = new DataView(DataTable, "", "", DataViewRowState.Deleted);
            if (DeletedRows != null)
            {
              for (Ord = DeletedRows.Count - 1; Ord >= 0; Ord--)
                DeletedRows[Ord].Row.AcceptChanges();
            }
            DataTable.RejectChanges();
            DataTable.DataSet.Merge(Table);
          }
        }
        if (FAfterApplyUpdates != null)
          FAfterApplyUpdates(this);
        UpdateCursorPos();
        Resync(0);
      }
    }

    /// <summary>
    /// Discards every pending change in the table and resynchronises the buffers to the restored
    /// rows.
    /// </summary>
    public  void CancelUpdates()
    {
      CheckActive();
      if (DataTable != null && ChangeCount > 0)
      {
        UpdateCursorPos();
        DataTable.RejectChanges();
        Resync(0);
      }
    }

    /// <summary>
    /// Pairs master fields with detail fields in order. Without IndexFieldNames, the detail fields
    /// share the master field names. Otherwise the index fields are taken one by one, up to the
    /// number of master fields, with ExtractFieldName advancing ThisPos.
    /// </summary>
    public override void GetDetailLinkFields(TObjectList MasterFields, TObjectList DetailFields)
    {
      int Index;
      TField Field;
      int ThisPos;

      MasterFields.Clear();
      DetailFields.Clear();
      if (this.DataSource != null && this.DataSource.DataSet != null && !String.IsNullOrEmpty(this.MasterFields))
      {
        this.DataSource.DataSet.GetFieldList(MasterFields, this.MasterFields);
        if (String.IsNullOrEmpty(IndexFieldNames))
          GetFieldList(DetailFields, this.MasterFields);
        else
        {
          ThisPos = 1;
          Index = 0;
          while (ThisPos <= IndexFieldNames.Length && Index < MasterFields.Count)
          {
            Field = FieldByName(ADONETDb.ExtractFieldName(IndexFieldNames, ref ThisPos));
            DetailFields.Add(Field);
            Index++;
          }
        }
      }
    }

    /// <summary>
    /// While editing or inserting, values come from the scratch row, or from the stored row if none
    /// exists yet. Calculated and lookup values come from CalcBuffer. Returns false when there is
    /// no buffer, when FieldNo is 0 or less, or when the value is null or Variants.VarIsNull says
    /// so.
    /// </summary>
    public override bool GetFieldData(TField Field, ref object Data)
    {
      IntPtr RecBuf = default(IntPtr);
      bool Result;
      int Index, Ord, Last;
      DataRow Row;

      if (Field.FieldNo > 0)
        Result = GetActiveRecBuf(ref RecBuf);
      else
        Result = false;
      if (Result)
      {
        Index = BufferToIndex(RecBuf);
        if (State == TDataSetState.dsEdit || State == TDataSetState.dsInsert)
        {
          Row = FRecordCache[Index].FieldBuffer as DataRow;
          if (Row == null)
            Row = FRecordCache[Index].DataRow as DataRow;
        }
        else
          Row = FRecordCache[Index].DataRow as DataRow;
        if (Field.FieldKind == TFieldKind.fkData || Field.FieldKind == TFieldKind.fkInternalCalc || Field.FieldKind == TFieldKind.fkAggregate)
          Data = Row[Field.FieldNo - 1];
        else
        {
          Last = (FRecordCache[Index].CalcBuffer != null ? FRecordCache[Index].CalcBuffer.Length : 0) - 1;
          Ord = 0;
          if (Last >= Ord)
            do
            {
              if (Object.Equals(FRecordCache[Index].CalcBuffer[Ord].Field, Field))
              {
                Data = FRecordCache[Index].CalcBuffer[Ord].Value;
                break;
              }
              Ord++;
            } while (!(Ord == Last + 1));
        }
        Result = Data != null && !Variants.VarIsNull(Data);
      }
      return Result;
    }

    /// <summary>
    /// Needs an owning DataSet. The dataset is closed, the XML is read into that DataSet, and the
    /// table is then looked up again by its former name before reopening, since reading can replace
    /// the table object.
    /// </summary>
    public  void LoadFromFile([In] string FileName, XmlReadMode ReadMode= XmlReadMode.Auto)
    {
      DataSet DataSet;
      string Name;

      if (DataTable == null || DataTable.DataSet == null)
        Db.DatabaseError(NetDataConst.SNeedDataSetToLoad, this);
      DataSet = DataTable.DataSet;
      Name = DataTable.TableName;
      Close();
      DataSet.ReadXml(FileName, ReadMode);
      FDataTable = DataSet.Tables[Name];
      Open();
    }

    /// <summary>
    /// A row found by LocateRecord becomes current only if it is also visible in the filtered view;
    /// otherwise the result is still true but the cursor stays put.
    /// </summary>
    public override bool Locate([In] string KeyFields, [In, Variant()] object KeyValues, TLocateOptions Options)
    {
      DataRow Row = default(DataRow);
      int Ord;
      bool Result;

      CheckBrowseMode();
      Result = LocateRecord(KeyFields, KeyValues, Options, ref Row);
      if (Result)
      {
        Ord = IndexOfViewRow(Row, 0);
        if (Ord >= 0)
          SetRecNo(Ord);
      }
      return Result;
    }

    /// <summary>
    /// Loads the found row into a temporary buffer under dsCalcFields, so field reads use that row
    /// without moving the current record. Browse state is restored even when reading fails.
    /// </summary>
    [ return : Variant ()]
    public override object Lookup([ In ] string KeyFields, [In(), Variant()] object KeyValues, [In()] string ResultFields)
    {
      DataRow Row = default(DataRow);
      int Index;
      object Result;
      
      Result = Variants.Null();
      CheckBrowseMode();
      if (LocateRecord(KeyFields, KeyValues, 0, ref Row))
      {
        Index = BufferToIndex(TempBuffer());
        SetTempState(TDataSetState.dsCalcFields);
        try
        {
          SetRecordBufferToRow(Index, Row);
          Result = base[ResultFields];
        }
        finally
        {
          RestoreState(TDataSetState.dsBrowse);
        }
      }
      return Result;
    }

    public  void MergeChangeLog()
    {
      if (DataTable != null)
        DataTable.AcceptChanges();
    }

    /// <summary>
    /// Writes the whole owning DataSet, with its schema by default, after posting any pending edit.
    /// </summary>
    public void SaveToFile([In] string FileName, XmlWriteMode WriteMode= XmlWriteMode.WriteSchema)
    {
      CheckBrowseMode();
      if (DataTable == null || DataTable.DataSet == null)
        Db.DatabaseError(NetDataConst.SNeedDataSetToSave, this);
      DataTable.DataSet.WriteXml(FileName, WriteMode);
    }

    /// <summary>
    /// A buffer with no stored row, such as an unposted insert, reports usInserted, the same as an
    /// Added or Detached row.
    /// </summary>
    public override TUpdateStatus UpdateStatus()
    {
      TUpdateStatus Result;
      int CacheIndex;

      CheckActive();
      if (State == TDataSetState.dsCalcFields)
        CacheIndex = BufferToIndex(CalcBuffer);
      else
        CacheIndex = BufferToIndex(ActiveBuffer());
      switch ((FRecordCache[CacheIndex].DataRow as DataRow)?.RowState ?? DataRowState.Detached)
      {
        case DataRowState.Added:
          Result = TUpdateStatus.usInserted;
          break;
        case DataRowState.Deleted:
          Result = TUpdateStatus.usDeleted;
          break;
        case DataRowState.Modified:
          Result = TUpdateStatus.usModified;
          break;
        case DataRowState.Unchanged:
          Result = TUpdateStatus.usUnmodified;
          break;
        default:
          Result = TUpdateStatus.usInserted;
          break;
      }
      return Result;
    }

    /// <summary>
    ///   <para>Reports the number of records in <see cref="F:Elrevia.Vcl.TCustomADONETConnector.DataTable" /> that have been changed but not yet passed back to the persistent storage mechanism.</para>
    /// </summary>
    /// <seealso cref="P:Elrevia.Vcl.TCustomADONETConnector.DataTable" />
    [Browsable(false)]
    public int ChangeCount
    {
      // GetChanges returns null when nothing is pending; otherwise it is a copy of the changed
      // rows, counted and then disposed, on every read.
      get
      {
        int Result;
        DataTable c;

        CheckActive();
        c = DataTable.GetChanges();
        if (c != null)
        {
          Result = c.Rows.Count;
          c.Dispose();
        }
        else
          Result = 0;
        return Result;
      }
    }

    [Browsable(false)] 
    public string Sort
    {
      // An empty cached sort is regenerated from the index fields. Setting Sort rebuilds the index
      // field list through SortToIndexFieldNames; an empty value clears all three forms.
      get
      {
        string Result;

        if ((FSort != null ? FSort.Length : 0) == 0
                && IndexFieldCount > 0)
          FSort = GenerateSortForFields(FIndexFields);
        Result = FSort;
        return Result;
      }
      set
      {
        FIndexFields.Clear();
        FSort = value;
        if (String.IsNullOrEmpty(value))
          FIndexFieldNames = value;
        else
        {
          string FieldNames = ADONETDb.SortToIndexFieldNames(value);
          GetFieldList(FIndexFields, FieldNames);
          FIndexFieldNames = FieldNames;
        }
        if (Active)
        {
          DataTable.DefaultView.Sort = value;
          First();
        }
      }
    }

    /// <summary>
    ///   <para>Use <see cref="P:Elrevia.Vcl.TCustomADONETConnector.IndexFields" /> to statically access a particular <see cref="T:Elrevia.Vcl.TField" /> in the list of fields forming the current index.</para>
    /// </summary>
    /// <seealso cref="P:Elrevia.Vcl.TCustomADONETConnector.IndexFieldCount" />
  	[ System.Runtime.CompilerServices.IndexerName("IndexFields") ]
    [Browsable(false)]
    public TField this[int Index]
    {
      get
      {
		TField Result;

        Result = GetIndexField(Index);
        return Result;
      }
      [param: In]
      set
      {
        SetIndexField(Index, value);
      }
    }

	/// <summary>
	///   <para>Reports the number of fields making up the current index.</para>
	/// </summary>
	/// <remarks>
	/// <para>Use <strong>IndexFieldCount</strong> to determine how many fields are in <see cref="P:Elrevia.Vcl.TCustomADONETConnector.IndexFields" /> for the current index.</para>
	/// </remarks>
	/// <seealso cref="P:Elrevia.Vcl.TCustomADONETConnector.IndexFields" />
	[Browsable(false)]
    public int IndexFieldCount
    {
      get
      {
        int Result;

        Result = GetIndexFieldCount();
        return Result;
      }
    }

	/// <summary>
	///   <para>Determines whether to keep track of changes to its data rows.</para>
	/// </summary>
	/// <remarks>
	/// <para><strong>LogChanges</strong> determines whether a <see cref="N:Elrevia.Vcl.TCustomADONETConnector" /> component records changes to the <see cref="P:Elrevia.Vcl.TCustomADONETConnector.DataTable" />'s data rows. When <strong>LogChanges</strong> is <strong>true</strong>, the dataset logs changes, otherwise it doesn't.</para>
	/// </remarks>
	/// <seealso cref="P:Elrevia.Vcl.TCustomADONETConnector.DataTable" />
    [Browsable(false)]
    public bool LogChanges
    {
      get
      {
        bool Result;

        Result = FLogChanges;
        return Result;
      }
      [param: In]
      set
      {
        SetLogChanges(value);
      }
    }

	/// <summary>
	///   <para>Returns the System.Data.DataTable object in a <see cref="N:Elrevia.Vcl.TCustomADONETConnector" /> component.</para>
	/// </summary>
	/// <remarks>
	/// <para><strong>DataTable</strong> provides access to the <see cref="N:System.Data" /> table's <see cref="T:System.Data.DataTable" /> object that points to the actual data in a dataset.</para>
	/// </remarks>
	[Browsable(false)]
    public DataTable DataTable
    {
      get
      {
        DataTable Result;

        Result = FDataTable;
        return Result;
      }
      set { SetDataTable(value); }
    }

    /// <summary>
    /// Forces ADONETDb's static initialisation to run before this type is first used.
    /// </summary>
    static TCustomADONETConnector() {
      RuntimeHelpers.RunClassConstructor(typeof(ADONETDb).TypeHandle);
    }

    /// <summary>
    /// Persistent fields are created from field defs if there are none, and it is an error if there
    /// are still none afterwards. The new table gets a name built from the component Name and
    /// SDataTable, and is placed in a new DataSet so that file loading, saving and the ApplyUpdates
    /// merge have an owner.
    /// </summary>
    private static void CreateDataTable([In] TCustomADONETConnector Self) {
      DataSet DataSet;

      if (Self.Fields.Count == 0)
        Self.CreateFields();
      if (Self.Fields.Count == 0)
        Db.DatabaseError(NetDataConst.SCannotCreateDataSet, null);
      Self.FDataTable = new DataTable(Format("%s_%s", new object[] {Self.Name, NetDataConst.SDataTable}));
      DataSet = new DataSet();
      DataSet.Tables.Add(Self.FDataTable);
      ADONETDb.GenerateColumns(Self.FDataTable, Self.Fields);
    }

    /// <summary>
    /// Adds one field def per column of a known type; unknown types are skipped, so their columns
    /// get no field. FieldNo is the 1-based ordinal. Duplicate or empty names get a numeric suffix,
    /// for example a second "Total" becomes "Total_1". String sizes come from MaxLength, or 255
    /// when MaxLength is not positive. Auto-increment integers become ftAutoInc. AllowDBNull false
    /// marks the def required.
    /// </summary>
    private static void AddColumnFieldDef([In] TCustomADONETConnector Self, DataColumn Field, TFieldDefs FieldDefs) {
    TFieldType FieldType;
    TFieldDef FieldDef;
    int Precision, Size, Ord;
    string FieldName;

    FieldType = ADONETDb.SystemTypeToFieldType(Field.DataType);
    if (FieldType != TFieldType.ftUnknown)
    {
      Size = 0;
      Precision = 0;
      FieldDef = FieldDefs.AddFieldDef();
      FieldDef.FieldNo = Field.Ordinal + 1;
      Ord = 0;
      FieldName = Field.ColumnName;
      while (String.IsNullOrEmpty(FieldName) || FieldDefs.IndexOf(FieldName) >= 0)
      {
        Ord++;
        if (String.IsNullOrEmpty(Field.ColumnName))
          FieldName = Format("COLUMN%d", new object[] {Ord});
        else
          FieldName = Format("%s_%d", new object[] {Field.ColumnName, Ord});
      }
      FieldDef.Name = FieldName;
      switch (FieldType)
      {
        case TFieldType.ftString:
        case TFieldType.ftWideString:
          if (Field.MaxLength > 0)
            Size = Field.MaxLength;
          else
            Size = 255;
          break;
        case TFieldType.ftInteger:
          if (Field.AutoIncrement)
            FieldType = TFieldType.ftAutoInc;
          break;
        case TFieldType.ftBytes:
        case TFieldType.ftVarBytes:
          Size = 255;
          break;
        case TFieldType.ftFixedChar:
          Size = 40;
          break;
        case TFieldType.ftBCD:
        case TFieldType.ftFMTBcd:
          if (Type.GetTypeCode(Field.DataType) == TypeCode.UInt64)
            Precision = 19;
          else
          {
            Precision = 32;
            Size = 4;
          }
          break;
        case TFieldType.ftGuid:
          Size = 38;
          break;
      }
      if (Field.ReadOnly)
        FieldDef.Attributes = FieldDef.Attributes | TFieldAttributes.faReadonly;
      if (!Field.AllowDBNull)
      {
        FieldDef.Required = true;
        FieldDef.Attributes = FieldDef.Attributes | TFieldAttributes.faRequired;
      }
      FieldDef.DataType = FieldType;
      FieldDef.Size = Size;
      FieldDef.Precision = Precision;
      // A dataset-typed column switches ObjectView on only while there are no persistent fields.
      if (FieldDef.DataType == TFieldType.ftDataSet
       && Self.Fields.Count == 0)
        Self.ObjectView = true;
    }
    }
 
  }
}
