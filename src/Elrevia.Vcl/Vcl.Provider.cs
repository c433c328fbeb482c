/*
 * Turns the changed records of a provider's delta into SQL statements and runs them against the
 * provider's dataset. InitTreeData runs first for each update tree and stores a TSQLInfo in
 * Tree.Data holding the quoted table name, quote char, column prefix and whether object columns
 * exist; every generator reads it back. DoInsert, DoUpdate and DoDelete all go through
 * InternalDoUpdate, which clears the shared FSQL and FParams, fills them with one of the Gen*SQL
 * methods and passes them to DoExecSQL. Each "?" placeholder is written at the same moment its
 * TParam is added, so parameter order always follows text order. InitializeConflictBuffer reuses
 * the same buffers to re-read a row's current values.
 */
namespace Elrevia.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using System.Text;
  using Elrevia.Delphi;

  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Provider")]
  public partial class TSQLResolver : TCustomResolver
  {
    /// <summary>
    /// Returns null when the base resolver's provider is not a TDataSetProvider, so the Provider
    /// property below can also yield null.
    /// </summary>
    protected internal virtual TDataSetProvider GetProvider()
    {
      TDataSetProvider result = base.Provider as TDataSetProvider;
      return result;
    }

    /// <summary>
    /// Appends "where" and one condition per usable column, each ending in " and", then trims the
    /// trailing " and". Conditions come from CheckObjectFields, which also adds a parameter holding
    /// the old value for each "= ?" it writes. Parameters are appended to Params, so any added
    /// earlier in the same statement keep their earlier places.
    /// </summary>
    protected internal virtual void GenWhereSQL(TUpdateTree Tree, TStrings SQL, TParams Params, TUpdateMode GenUpdateMode, string Alias)
    {
      int i, TV17;
      bool Found = default;
      string S = default;
      UpdateContext v = new UpdateContext();
      v.Alias = Alias;
      v.GenUpdateMode = GenUpdateMode;
      v.Params = Params;
      v.SQL = SQL;
      v.Tree = Tree;
      SQL.Add("where");
      Found = false;
      // Every delta field is visited, including ones that add nothing, so Found only records
      // whether at least one condition was written.
      TV17 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV17)
      {
          do 
          {
            // Alias "B" marks a row inside a nested table, so its columns are written as
            // alias-qualified full names rather than table-qualified origins.
            if (CheckObjectFields(this, ref v, Tree.Delta.Fields.get_Fields(i), Alias == "B"))
            {
              Found = true;
            }

            i++;
          }
          while (i <= TV17);
      }
      
      // With no condition at all the statement would touch every row, so an error carrying the
      // SNoKeySpecified message is raised instead.
      if (!Found)
      {
          Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoKeySpecified"), null);
      }

      // The helper gets a length four characters shorter than the last line, the size of the "
      // and" every condition ends with. For " "ID" = ? and" that leaves " "ID" = ?".
      S = SQL.get_Strings(SQL.Count - 1);
      SQL.set_Strings(SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S, 1, (S?.Length ?? 0) - 4));
    }

    /// <summary>
    /// Builds "insert into ... (cols) values (...)" with one value per column from Process1Field.
    /// When LOB columns are present it adds a RETURNING ... INTO list with one "?" per LOB column.
    /// For a nested row, the target is the nested-table column of the parent row, found by the
    /// parent's key.
    /// </summary>
    protected internal virtual void GenInsertSQL(TUpdateTree Tree, TStrings SQL, TParams Params)
    {
      int i, count = default, TV19;
      string SFieldLine = default;
      string SParamLine = default;
      object P = null;
      TreeAndParams v = new TreeAndParams();
      v.Params = Params;
      v.Tree = Tree;
      TSQLInfo TI = Tree.Data;
      TSQLInfo TI1;
      int TV16;
      // Unlike the update and delete generators, insert clears SQL itself, so any text already in
      // the buffer is dropped.
      SQL.Clear();
      if (Tree.IsNested)
      {
        TI1 = Tree.Parent.Data;
        // The "the (select ...)" form picks the nested collection of one parent row. GenWhereSQL
        // on the parent tree then adds that row's key conditions, and their parameters come before
        // this row's values.
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("insert into the (select %s FROM %s %s", new object[]{Elrevia.Vcl.Units.Provider.QuoteFullName(Tree.Name, TI.QuoteChar), TI1.QuotedTable, "A"}));
        GenWhereSQL(Tree.Parent, SQL, Params, TUpdateMode.upWhereKeyOnly, "A");
        SQL.Add(")");
      }
      else
      {
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("insert into %s", new object[]{TI.QuotedTable}));
      }

      // Both lines start as "  (" and grow with entries ending in ", ". Process1Field appends to
      // them in step, so column names and values stay in matching positions.
      SFieldLine = "  (";
      SParamLine = SFieldLine;
      TV16 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV16)
      {
          do 
          {
            Process1Field(this, ref v, Tree.Delta.Fields.get_Fields(i), ref SFieldLine, ref SParamLine);
            
            // Counts the LOB columns that Process1Field wrote as EMPTY_BLOB() or EMPTY_CLOB(); the
            // count sizes the RETURNING list and its INTO placeholders.
            TFieldType TV15 = Tree.Delta.Fields.get_Fields(i).DataType;
            if (TV15 == TFieldType.ftOraBlob || TV15 == TFieldType.ftOraClob)
            {
                if (UseFieldInUpdate(Tree.Delta.Fields.get_Fields(i)) && !Elrevia.Vcl.Units.Provider.InformixLob)
                {
                    count++;
                }
            }

            i++;
          }
          while (i <= TV16);
      }
      
      
      // A nested insert gives no column list, since it relies on positional values. SFieldLine is
      // still built but is only used here. Cutting two characters removes the last ", ": "  ("A",
      // "B", " becomes "  ("A", "B")".
      if (!Tree.IsNested)
      {
          SQL.Add(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(SFieldLine, 1, (SFieldLine?.Length ?? 0) - 2) + ")");
      }

      SQL.Add("values");
      SQL.Add(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(SParamLine, 1, (SParamLine?.Length ?? 0) - 2) + ")");
      // In this loop a column is also filtered by UseFieldInUpdate, as in the counting loop above,
      // so the names emitted here and the "?" placeholders below agree in number.
      if (count > 0)
      {
        // Each LOB column is named again and gets a parameter holding its new value, or its old
        // value if the new one is clear. The INTO list below must have exactly count entries.
        SQL.Add(" RETURNING ");
        TV19 = count;
        TV16 = Tree.Delta.FieldCount - 1;
        i = 0;
        if (i <= TV16)
        {
            do 
            {
              TFieldType TV18 = Tree.Delta.Fields.get_Fields(i).DataType;
              if (TV18 == TFieldType.ftOraBlob || TV18 == TFieldType.ftOraClob)
              {
                if (UseFieldInUpdate(Tree.Delta.Fields.get_Fields(i)))
                {
                  TV19--;
                  SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("%s ", new object[]{Tree.Delta.Fields.get_Fields(i).FullName}));
                  if (TV19 > 0)
                  {
                    SQL.Add(", ");
                  }

                  P = Tree.Delta.Fields.get_Fields(i).NewValue;
                  if (Elrevia.Vcl.Units.Variants.VarIsClear(P))
                  {
                    P = Tree.Delta.Fields.get_Fields(i).OldValue;
                  }

                  (Params.Add() as TParam).AssignFieldValue(Tree.Delta.Fields.get_Fields(i), P);
                }
              }

              i++;
            }
            while (i <= TV16);
        }
        
        // Emits count placeholders separated by ", ". With count 2 the lines are "? ", ", ", "? ".
        SQL.Add("INTO ");
        if (count > 0)
        {
          do
          {
            SQL.Add("? ");
            count--;
            if (count > 0)
            {
              SQL.Add(", ");
            }
          }
          while (!(count <= 0));
        }
      }
    }

    /// <summary>
    /// Deletes the row matched by the WHERE clause. Unlike insert, it relies on InternalDoUpdate
    /// having cleared SQL before the call.
    /// </summary>
    protected internal virtual void GenDeleteSQL(TUpdateTree Tree, TStrings SQL, TParams Params, string Alias)
    {
      TSQLInfo TI = Tree.Data;
      TSQLInfo TI1;
      SQL.Clear();
      if (Tree.IsNested)
      {
        // Rows of a nested table are always addressed as alias B. This overrides the passed alias,
        // so GenWhereSQL writes B-qualified names for them.
        Alias = "B";
        TI1 = Tree.Parent.Data;
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("delete the (select %s FROM %s %s", new object[]{Elrevia.Vcl.Units.Provider.QuoteFullName(Tree.Name, TI.QuoteChar), TI1.QuotedTable, "A"}));
        GenWhereSQL(Tree.Parent, SQL, Params, TUpdateMode.upWhereKeyOnly, "A");
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(") %s", new object[]{Alias}));
      }
      else
      {
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("delete from %s %s", new object[]{TI.QuotedTable, Alias}));
      }

      // The row's own conditions follow the provider's UpdateMode. Only the parent lookup above is
      // fixed to key-only.
      GenWhereSQL(Tree, SQL, Params, this.Provider.UpdateMode, Alias);
    }

    /// <summary>
    /// Builds "update ... set col = ?, ..." from CheckObjectFields, then the WHERE clause, then an
    /// optional RETURNING ... INTO for LOB columns. Parameter order is parent key (nested only),
    /// then set values, then where values, then returned LOBs. If no column is usable, SQL is left
    /// empty, and InternalDoUpdate then skips execution.
    /// </summary>
    protected internal virtual void GenUpdateSQL(TUpdateTree Tree, TStrings SQL, TParams Params, string Alias)
    {
      int i, count = default, TV21;
      string S = default;
      object P = null;
      bool Found = default;
      TreeSqlParams v = new TreeSqlParams();
      v.Alias = Alias;
      v.Params = Params;
      v.SQL = SQL;
      v.Tree = Tree;
      TSQLInfo TI = Tree.Data;
      TSQLInfo TI1;
      int TV20;
      // SQL is not cleared here; InternalDoUpdate clears it beforehand. The set list of a nested
      // update is written against alias B of the selected collection.
      if (Tree.IsNested)
      {
        Alias = "B";
        v.Alias = Alias;
        TI1 = Tree.Parent.Data;
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("update the (select %s FROM %s %s", new object[]{Elrevia.Vcl.Units.Provider.QuoteFullName(Tree.Name, TI.QuoteChar), TI1.QuotedTable, "A"}));
        GenWhereSQL(Tree.Parent, SQL, Params, TUpdateMode.upWhereKeyOnly, "A");
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(") %s set", new object[]{Alias}));
      }
      else
      {
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("update %s %s set", new object[]{TI.QuotedTable, Alias}));
      }

      Found = false;
      TV20 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV20)
      {
          do 
          {
            // The count of LOB columns is kept in the same pass that writes the set items; the set
            // items turn those columns into EMPTY_CLOB() or EMPTY_BLOB().
            TFieldType TV21_1 = Tree.Delta.Fields.get_Fields(i).DataType;
            if (TV21_1 == TFieldType.ftOraBlob || TV21_1 == TFieldType.ftOraClob)
            {
                if (UseFieldInUpdate(Tree.Delta.Fields.get_Fields(i)) && !Elrevia.Vcl.Units.Provider.InformixLob)
                {
                    count++;
                }
            }

            if (CheckObjectFields(this, ref v, Tree.Delta.Fields.get_Fields(i), Alias == "B", false))
            {
              Found = true;
            }

            i++;
          }
          while (i <= TV20);
      }
      
      // Clearing rather than raising lets a record whose changes touch no updatable column pass
      // without a statement.
      if (!Found)
      {
        SQL.Clear();
      }
      else
      {
        // Every set item ends with ",", so one character is cut from the last line before "where"
        // follows.
        S = SQL.get_Strings(SQL.Count - 1);
        SQL.set_Strings(SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S, 1, (S?.Length ?? 0) - 1));
        GenWhereSQL(Tree, SQL, Params, this.Provider.UpdateMode, Alias);
        if (count > 0)
        {
          SQL.Add(" RETURNING ");
          TV21 = count;
          TV20 = Tree.Delta.FieldCount - 1;
          i = 0;
          if (i <= TV20)
          {
              do 
              {
                TFieldType TV21_2 = Tree.Delta.Fields.get_Fields(i).DataType;
                if (TV21_2 == TFieldType.ftOraBlob || TV21_2 == TFieldType.ftOraClob)
                {
                  if (UseFieldInUpdate(Tree.Delta.Fields.get_Fields(i)))
                  {
                    TV21--;
                    SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("%s ", new object[]{Tree.Delta.Fields.get_Fields(i).FullName}));
                    if (TV21 > 0)
                    {
                      SQL.Add(", ");
                    }

                    P = Tree.Delta.Fields.get_Fields(i).NewValue;
                    if (Elrevia.Vcl.Units.Variants.VarIsClear(P))
                    {
                      P = Tree.Delta.Fields.get_Fields(i).OldValue;
                    }

                    (Params.Add() as TParam).AssignFieldValue(Tree.Delta.Fields.get_Fields(i), P);
                  }
                }

                i++;
              }
              while (i <= TV20);
          }
          
          SQL.Add("INTO ");
          if (count > 0)
          {
            do
            {
              SQL.Add("? ");
              count--;
              if (count > 0)
              {
                SQL.Add(", ");
              }
            }
            while (!(count <= 0));
          }
        }
      }
    }

    /// <summary>
    /// Lists the fields that are data fields with pfInUpdate set, skipping reference and dataset
    /// columns, then adds "from" and a WHERE clause built in Mode, which defaults to key-only.
    /// </summary>
    protected internal virtual void GenSelectSQL(TUpdateTree Tree, TStrings SQL, TParams Params, string Alias, TUpdateMode Mode = TUpdateMode.upWhereKeyOnly)
    {
      int i, TV24;
      string Q = default;
      TSQLInfo TI = Tree.Data;
      TField Field = default;
      TFieldType FieldType = default;
      SQL.Add("select");
      TV24 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV24)
      {
          do 
          {
            Field = Tree.Delta.Fields.get_Fields(i);
            FieldType = Field.DataType;
            if (FieldType != TFieldType.ftReference && FieldType != TFieldType.ftDataSet)
            {
              if (Field.FieldKind == TFieldKind.fkData && (Field.ProviderFlags & TProviderFlags.pfInUpdate) != 0)
              {
                // "%1:s" reuses the quote char, so with quote '"', an empty prefix and origin NAME
                // the line is ' "NAME",'.
                SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s,", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin}));
              }
            }

            i++;
          }
          while (i <= TV24);
      }
      
      // One character is cut to drop the trailing comma. If no field qualified, this cuts from the
      // "select" line instead.
      Q = SQL.get_Strings(SQL.Count - 1);
      SQL.set_Strings(SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Q, 1, (Q?.Length ?? 0) - 1));
      SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" from %s %s", new object[]{TI.QuotedTable, Alias}));
      GenWhereSQL(Tree, SQL, Params, Mode, Alias);
    }

    /// <summary>
    /// Generates and runs one insert, update or delete for the current delta record of Tree.
    /// </summary>
    protected internal virtual void InternalDoUpdate(TUpdateTree Tree, TUpdateKind UpdateKind)
    {
      string Alias = default;
      // The source may apply the record itself; a true result means it did, and no SQL is
      // generated.
      if (!((IProviderSupport) Tree.Source).PSUpdateRecord(UpdateKind, Tree.Delta))
      {
        TSQLInfo TI = Tree.Data;
        // A nested tree takes its target from the parent row, so only a top-level tree needs a
        // table name.
        if (string.IsNullOrEmpty(TI.QuotedTable)
        && !Tree.IsNested)
        {
          Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SNoTableName"), null);
        }

        // Object columns force alias A so their attributes can be written as "A.column"; plain
        // tables use no alias at all.
        if (Tree.Data.HasObjects)
        {
          Alias = "A";
        }
        else
        {
          Alias = "";
        }

        // The buffers are shared by every call on this resolver and must start empty, because the
        // generators append to them.
        this.FSQL.Clear();
        this.FParams.Clear();
        switch (UpdateKind)
        {
          case TUpdateKind.ukModify:
          {
            GenUpdateSQL(Tree, this.FSQL, this.FParams, Alias);
            break;
          }

          case TUpdateKind.ukInsert:
          {
            GenInsertSQL(Tree, this.FSQL, this.FParams);
            break;
          }

          case TUpdateKind.ukDelete:
          {
            GenDeleteSQL(Tree, this.FSQL, this.FParams, Alias);
            break;
          }
        }

        // An update that found nothing to set leaves the text empty, and nothing is executed.
        if (!string.IsNullOrEmpty(this.FSQL.Text))
        {
          DoExecSQL(this.FSQL, this.FParams);
        }
      }
    }

    /// <summary>
    /// Runs the statement and checks how many rows it changed: exactly one is expected unless
    /// multi-record updates are allowed.
    /// </summary>
    protected internal virtual void DoExecSQL(TStringList SQL, TParams Params)
    {
      int RowsAffected = default;
      object P = null;
      // P receives any result object from the statement; it is freed at once because only the row
      // count is used.
      RowsAffected = ((IProviderSupport) this.Provider.DataSet).PSExecuteStatement(SQL.Text, Params, ref P);
      TObjectHelper.Free(P);
      // Before raising, the transaction is ended with false and the provider's flag is reset, so
      // the provider does not end it again.
      if ((this.Provider.Options & TProviderOptions.poAllowMultiRecordUpdates) == 0
      && RowsAffected > 1)
      {
        ((IProviderSupport) this.Provider.DataSet).PSEndTransaction(false);
        this.Provider.TransactionStarted = false;
        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:STooManyRecordsModified"), null);
      }

      // Zero rows means no row matched the WHERE clause built from the record's old values, which
      // is reported as SRecordChanged.
      if (RowsAffected < 1)
      {
        Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SRecordChanged"), null);
      }
    }

    /// <summary>
    /// Runs a select and, when it yields a dataset, copies that dataset's row into DataSet as
    /// current values through TPacketDataSet.AssignCurValues.
    /// </summary>
    protected internal virtual void DoGetValues(TStringList SQL, TParams Params, TDataSet DataSet)
    {
      object V = Elrevia.Vcl.Units.Variants.Null();
      ((IProviderSupport) this.Provider.DataSet).PSExecuteStatement(SQL.Text, Params, ref V);
      // V starts as a variant Null, so a statement that returns no dataset leaves it unchanged and
      // nothing is copied or freed.
      if (V != null && V is TDataSet)
      {
        try
        {
          (DataSet as TPacketDataSet).AssignCurValues(V as TDataSet);
        }
        finally
        {
          TObjectHelper.Free(V);
        }
      }
    }

    /// <summary>
    /// Insert, update and delete all share InternalDoUpdate and differ only in the update kind they
    /// pass.
    /// </summary>
    protected internal override void DoUpdate(TUpdateTree Tree)
    {
      InternalDoUpdate(Tree, TUpdateKind.ukModify);
    }

    protected internal override void DoDelete(TUpdateTree Tree)
    {
      InternalDoUpdate(Tree, TUpdateKind.ukDelete);
    }

    protected internal override void DoInsert(TUpdateTree Tree)
    {
      InternalDoUpdate(Tree, TUpdateKind.ukInsert);
    }

    /// <summary>
    /// Re-reads the row by its key so the delta can hold the values now stored, not just the
    /// record's old and new values.
    /// </summary>
    protected internal override void InitializeConflictBuffer(TUpdateTree Tree)
    {
      AliasHolder v = new AliasHolder();
      if (Tree.Data.HasObjects)
      {
        v.Alias = "A";
      }
      else
      {
        v.Alias = "";
      }
      this.FSQL.Clear();
      this.FParams.Clear();
      // StartWhereSQL returns false when no column can be selected; the whole read is then skipped
      // rather than running an empty select.
      if (StartWhereSQL(ref v, this, Tree, this.FSQL))
      {
        GenWhereSQL(Tree, this.FSQL, this.FParams, TUpdateMode.upWhereKeyOnly, v.Alias);
        DoGetValues(this.FSQL, this.FParams, Tree.Delta);
      }
    }

    /// <summary>
    /// Each read goes through the virtual GetProvider, so a subclass can supply the provider
    /// differently.
    /// </summary>
    protected internal TDataSetProvider Provider
    {
      get
      {
        TDataSetProvider result = this.GetProvider();
        return result;
      }
    }

    /// <summary>
    /// FSQL and FParams are created once here and reused, after clearing, for every statement.
    /// </summary>
    public TSQLResolver(TDataSetProvider AProvider) : base(AProvider)
    {
      this.FSQL = new TStringList();
      this.FParams = new TParams(null);
    }

    /// <summary>
    /// The Disposed_ check makes repeated calls do nothing after the first.
    /// </summary>
    public override void Dispose()
    {
      object tmp;
      if (!this.Disposed_)
      {
        // FreeAndNil takes an untyped object reference, so each field goes through tmp and is
        // assigned back, leaving it null.
        tmp = this.FSQL;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tmp);
        this.FSQL = tmp as TStringList;
        tmp = this.FParams;
        Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref tmp);
        this.FParams = tmp as TParams;
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    public override void FreeTreeData(TUpdateTree Tree)
    {
    }

    /// <summary>
    /// Builds the TSQLInfo used by all generators for this tree and stores it in Tree.Data. It must
    /// run before any SQL is generated for the tree.
    /// </summary>
    public override void InitTreeData(TUpdateTree Tree)
    {
      int i, TV26;
      TSQLInfo TI = new TSQLInfo();
      TI.IsSQLBased = ((IProviderSupport) Tree.Source).PSIsSQLBased();
      // Without poUseQuoteChar the quote char is empty, so names are emitted bare even by
      // QuoteTableName.
      if ((this.Provider.Options & TProviderOptions.poUseQuoteChar) != 0)
      {
        TI.QuoteChar = ((IProviderSupport) Tree.Source).PSGetQuoteChar();
      }
      else
      {
        TI.QuoteChar = "";
      }

      // Table name priority: the delta's TABLE_NAME parameter, then the source's own name; the
      // provider's DoGetTableName may then replace either.
      string TableName = Elrevia.Vcl.Units.Variants.VarToStr(Tree.Delta.GetOptionalParam("TABLE_NAME"));
      if (string.IsNullOrEmpty(TableName))
      {
        TableName = ((IProviderSupport) Tree.Source).PSGetTableName();
      }

      // An empty result leaves QuotedTable unset, which InternalDoUpdate later reports for
      // non-nested trees.
      this.Provider.DoGetTableName(Tree.Source, ref TableName);
      if (!string.IsNullOrEmpty(TableName))
      {
        TI.QuotedTable = QuoteTableName(TI.IsSQLBased, TI.QuoteChar, TableName);
      }

      // Column references are prefixed with the table name only for sources that are not SQL
      // based; for SQL-based sources the prefix is empty.
      if (TI.IsSQLBased)
      {
        TI.QuotedTableDot = "";
      }
      else
      {
        TI.QuotedTableDot = TI.QuotedTable + ".";
      }

      // Only top-level fields are checked; the first object field with a non-empty ObjectType ends
      // the loop.
      TI.HasObjects = false;
      TV26 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV26)
      {
          do 
          {
            if (Tree.Delta.Fields.get_Fields(i) is TObjectField
            && !string.IsNullOrEmpty((Tree.Delta.Fields.get_Fields(i) as TObjectField).ObjectType))
            {
              TI.HasObjects = true;
              break;
            }

            i++;
          }
          while (i <= TV26);
      }
      
      Tree.Data = TI;
    }


    /// <summary>
    /// Wraps TableName in QuoteChar and, for SQL-based sources, also quotes each part around up to
    /// two dots. Null or empty input gives an empty string.
    /// </summary>
    private static string QuoteTableName(bool SQLBased, [In] string QuoteChar, [In] string TableName)
    {
      StringBuilder s = default;
      int p = default, p2 = default;
      string result = "";
      if (TableName?.Length > 0)
      {
        char First = TableName[0];
        char Last = TableName[TableName.Length - 1];
        // A name that starts or ends with a quote, apostrophe or backquote is taken as already
        // quoted and returned unchanged.
        if (First == '"' || First == '\'' || First == '`'
        || Last == '"' || Last == '\'' || Last == '`')
        {
          result = TableName;
        }
        else
        {
          // Six extra characters are enough for three single-character quote pairs, one per part.
          s = new StringBuilder(TableName.Length + 6);
          s.Append(TableName);
          if (SQLBased)
          {
            // Pos is one-based and returns 0 when there is no dot, so p becomes a zero-based index
            // or -1.
            p = Elrevia.Delphi.Units.System.Pos(".", TableName) - 1;
            if (p != -1)
            {
              if (p < (TableName.Length - 1))
              {
                // The second dot is searched from the character after the first dot. A dot in the
                // last position has nothing after it, so no second search is made.
                p2 = Elrevia.Vcl.Units.StrUtils.PosEx(".", TableName, p + 2) - 1;
              }
              else
              {
                p2 = -1;
              }
            }
            else
            {
              p2 = -1;
            }

            // The later dot is quoted first so the index of the earlier dot stays valid. With
            // quote '"', "SCOTT.EMP" becomes SCOTT"."EMP here and "SCOTT"."EMP" after the wrap
            // below.
            if (p2 != -1)
            {
              s.Insert(p2 + 1, QuoteChar);
              s.Insert(p2, QuoteChar);
            }

            if (p != -1)
            {
              s.Insert(p + 1, QuoteChar);
              s.Insert(p, QuoteChar);
            }
          }

          s.Insert(0, QuoteChar);
          s.Append(QuoteChar);
          result = s.ToString();
        }
      }
      return result;
    }

    /// <summary>
    /// Writes "select" and the columns usable in a WHERE clause under the provider's UpdateMode,
    /// then "from" with the alias, and reports whether any column was written.
    /// </summary>
    private static bool StartWhereSQL([In] ref AliasHolder v, [In] TSQLResolver Self, TUpdateTree Tree, TStrings SQL)
    {
      int i, TV28;
      bool HasData = false;
      string S = default;
      TSQLInfo TI = Tree.Data;
      SQL.Add("select");
      TV28 = Tree.Delta.FieldCount - 1;
      i = 0;
      if (i <= TV28)
      {
          do 
          {
            // The select list uses the same rule as the WHERE clause, so the re-read covers the
            // columns used to match the row.
            if (Self.UseFieldInWhere(Tree.Delta.Fields.get_Fields(i), Self.Provider.UpdateMode))
            {
              SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s,", new object[]{TI.QuotedTableDot, TI.QuoteChar, Tree.Delta.Fields.get_Fields(i).Origin}));
              HasData = true;
            }

            i++;
          }
          while (i <= TV28);
      }
      
      // Without data only "select" stays in SQL. The caller skips the statement in that case, so
      // no "from" is needed.
      if (HasData)
      {
        S = SQL.get_Strings(SQL.Count - 1);
        SQL.set_Strings(SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S, 1, (S?.Length ?? 0) - 1));
        SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" from %s %s", new object[]{TI.QuotedTable, v.Alias}));
      }

      return HasData;
    }

    /// <summary>
    /// Writes the WHERE conditions for one field, recursing into ADT attributes. Returns true if at
    /// least one condition was added below it.
    /// </summary>
    private static bool CheckObjectFields([In] TSQLResolver Self, [In] ref UpdateContext v, TField Field, bool InObject)
    {
      int i, TV30;
      bool Result = false;
      object OldValue = null;
      string S = default;
      TSQLInfo TI = v.Tree.Data;
      // For an ADT every attribute is visited and marked InObject. That makes them use
      // alias-qualified full names, even when the ADT itself is a top-level column.
      if (Field.DataType == TFieldType.ftADT)
      {
        TV30 = (Field as TObjectField).FieldCount - 1;
        i = 0;
        if (i <= TV30)
        {
            do 
            {
              if (CheckObjectFields(Self, ref v, (Field as TObjectField).Fields.get_Fields(i), true))
              {
                Result = true;
              }

              i++;
            }
            while (i <= TV30);
        }
        
      }
      else
      {
        // Fields with a DataSize of 8192 or more are left out of WHERE clauses, even when
        // UseFieldInWhere accepts them.
        if (Self.UseFieldInWhere(Field, v.GenUpdateMode)
        && Field.DataSize < 8192)
        {
          Result = true;
          // Null or empty-array old values become "is null" with no parameter, because "= ?" with
          // a null would not match.
          if (InObject)
          {
            OldValue = Field.OldValue;
            if (Elrevia.Vcl.Units.Variants.VarIsNull(OldValue)
            || (Elrevia.Vcl.Units.Variants.VarIsArray(OldValue) && (OldValue as Array).Length == 0))
            {
              S = Elrevia.Vcl.Units.SysUtils.Format(" %s.%s is null and", new object[]{v.Alias, Elrevia.Vcl.Units.Provider.QuoteFullName(Field.FullName, TI.QuoteChar)});
            }
            else
            {
              S = Elrevia.Vcl.Units.SysUtils.Format(" %s.%s = ? and", new object[]{v.Alias, Elrevia.Vcl.Units.Provider.QuoteFullName(Field.FullName, TI.QuoteChar)});
              (v.Params.Add() as TParam).AssignFieldValue(Field, OldValue);
            }
          }
          else
          {
            OldValue = Field.OldValue;
            // For a source that is not SQL based, an empty old string also counts as null, so it
            // is written as "is null".
            if (Elrevia.Vcl.Units.Variants.VarIsNull(OldValue)
            || (Elrevia.Vcl.Units.Variants.VarIsArray(OldValue) && (OldValue as Array).Length == 0)
            || !TI.IsSQLBased
            && Field.DataType == TFieldType.ftString
            && string.IsNullOrEmpty(Elrevia.Vcl.Units.Variants.VarToStr(Field.OldValue)))
            {
              S = Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s is null and", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
            }
            else
            {
              S = Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s = ? and", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
              (v.Params.Add() as TParam).AssignFieldValue(Field, OldValue);
            }
          }

          v.SQL.Add(S);
        }
      }

      return Result;
    }

    /// <summary>
    /// Appends one column name to FieldLine and its value expression to ParamLine, adding a
    /// parameter only where a "?" is written. Calls nest for ADT and array attributes.
    /// </summary>
    private static void Process1Field([In] TSQLResolver Self, [In] ref TreeAndParams v, TField Field, ref string FieldLine, ref string ParamLine)
    {
      string SFieldLine = default;
      int i, TV32;
      object P = null;
      TSQLInfo TI = v.Tree.Data;
      TFieldType TV31 = Field.DataType;
      // An object column contributes only its own name. Its attributes recurse into a local line
      // that is then dropped, while their values build a constructor call in ParamLine.
      if (TV31 == TFieldType.ftADT || TV31 == TFieldType.ftArray)
      {
        FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
        ParamLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s(", new object[]{ParamLine, (Field as TObjectField).ObjectType});
        TV32 = (Field as TObjectField).FieldCount - 1;
        i = 0;
        if (i <= TV32)
        {
            do 
            {
              Process1Field(Self, ref v, (Field as TObjectField).Fields.get_Fields(i), ref SFieldLine, ref ParamLine);
              i++;
            }
            while (i <= TV32);
        }
        
        // Cutting two characters removes the last attribute's ", ". For type ADDR with two
        // attributes the result is "ADDR(?, ?), ".
        ParamLine = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ParamLine, 1, (ParamLine?.Length ?? 0) - 2) + "), ";
      }
      else
      {
        // A typed nested-table column is inserted as an empty constructor; its rows are inserted
        // separately through nested trees.
        if (Field.DataType == TFieldType.ftDataSet
        && !string.IsNullOrEmpty((Field as TObjectField).ObjectType))
        {
          FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
          ParamLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s(), ", new object[]{ParamLine, (Field as TDataSetField).ObjectType});
        }
        else
        {
          // Attributes of an ADT, array or reference whose value is null are kept even if
          // UseFieldInUpdate rejects them, so the constructor still gets every position.
          if (Self.UseFieldInUpdate(Field)
          || Field.ParentField != null
          && (Field.ParentField.DataType == TFieldType.ftADT || Field.ParentField.DataType == TFieldType.ftArray || Field.ParentField.DataType == TFieldType.ftReference)
          && (Elrevia.Vcl.Units.Variants.VarIsNull(Field.Value) || Elrevia.Vcl.Units.Variants.VarIsArray(Field.Value) && (Field.Value as Array).Length == 0))
          {
              // LOB columns get an empty locator instead of a parameter; the RETURNING clause
              // built by GenInsertSQL supplies the content.
              if (Field.DataType == TFieldType.ftOraBlob
              && !Elrevia.Vcl.Units.Provider.InformixLob)
              {
                FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
                ParamLine += "EMPTY_BLOB(), ";
              }
              else
              {
                if (Field.DataType == TFieldType.ftOraClob
                && !Elrevia.Vcl.Units.Provider.InformixLob)
                {
                  FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
                  ParamLine += "EMPTY_CLOB(), ";
                }
                else
                {
                  // A null attribute becomes a literal null without a parameter, keeping positions
                  // in the constructor.
                  if (Field.ParentField != null && (Elrevia.Vcl.Units.Variants.VarIsNull(Field.Value) || Elrevia.Vcl.Units.Variants.VarIsArray(Field.Value) && (Field.Value as Array).Length == 0))
                  {
                    FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
                    ParamLine += "null, ";
                  }
                  else
                  {
                    FieldLine = Elrevia.Vcl.Units.SysUtils.Format("%s%s%s%s%2:s, ", new object[]{FieldLine, TI.QuotedTableDot, TI.QuoteChar, Field.Origin});
                    ParamLine += "?, ";
                    // An unchanged field has a clear NewValue in the delta, so the old value is
                    // sent instead.
                    P = Field.NewValue;
                    if (Elrevia.Vcl.Units.Variants.VarIsClear(P))
                    {
                      P = Field.OldValue;
                    }

                    (v.Params.Add() as TParam).AssignFieldValue(Field, P);
                  }
                }
              }
          }
        }
      }
    }

    /// <summary>
    /// Writes the "set" items for one field of an update, recursing into ADT and array fields.
    /// Returns true if anything usable was written below it.
    /// </summary>
    private static bool CheckObjectFields([In] TSQLResolver Self, [In] ref TreeSqlParams v, TField Field, bool InObject, bool InArray)
    {
      bool Result = false;
      int i, TV35, TV36;
      string S = default;
      object P = null;
      bool Done = false;
      TSQLInfo TI = v.Tree.Data;
      if (Field.DataType == TFieldType.ftADT)
      {
        // Inside an array, an ADT element is written as a constructor call "TYPE(" whose
        // attributes are positional "?" values.
        if (InArray)
        {
          v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s(", new object[]{(Field as TObjectField).ObjectType}));
        }

        TV36 = (Field as TObjectField).FieldCount - 1;
        i = 0;
        if (i <= TV36)
        {
            do 
            {
              // Every child is processed first, so later attributes still emit their items.
              if (CheckObjectFields(Self, ref v, (Field as TObjectField).Fields.get_Fields(i), true, InArray) || Result)
              {
                Result = true;
              } 
              else 
              {
                Result = false;
              }
              
              i++;
            }
            while (i <= TV36);
        }
        
        if (InArray)
        {
          S = v.SQL.get_Strings(v.SQL.Count - 1);
          v.SQL.set_Strings(v.SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S, 1, (S?.Length ?? 0) - 1));
          v.SQL.Add("),");
        }
      }
      else if (Field.DataType == TFieldType.ftArray)
      {
        // An array column is rebuilt whole: "COL = TYPE(", one " ?," per element, then the last
        // comma trimmed and "),". Two elements give "PHONES = PHONE_LIST(", " ?,", " ?", "),".
        v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format("%s = %s(", new object[]{Field.FullName, (Field as TObjectField).ObjectType}));
        TV35 = (Field as TObjectField).FieldCount - 1;
        i = 0;
        if (i <= TV35)
        {
            do 
            {
              if (CheckObjectFields(Self, ref v, (Field as TObjectField).Fields.get_Fields(i), InObject, true) || Result)
              {
                Result = true;
              } 
              else 
              {
                Result = false;
              }
              
              i++;
            }
            while (i <= TV35);
        }
        
        // The last comma is cut before the closing "),", whose own comma the set list expects.
        S = v.SQL.get_Strings(v.SQL.Count - 1);
        v.SQL.set_Strings(v.SQL.Count - 1, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(S, 1, (S?.Length ?? 0) - 1));
        v.SQL.Add("),");
      }
      else if (InArray)
      {
        // Array elements are always sent positionally, without the UseFieldInUpdate check used for
        // plain columns.
        v.SQL.Add(" ?,");
        P = Field.NewValue;
        if (Elrevia.Vcl.Units.Variants.VarIsClear(P))
        {
          P = Field.OldValue;
        }

        (v.Params.Add() as TParam).AssignFieldValue(Field, P);
        Result = true;
      }
      else
      {
        // A column that fails UseFieldInUpdate writes nothing and returns false.
        if (Self.UseFieldInUpdate(Field))
        {
          Result = true;
          // LOB columns are reset to an empty locator with no parameter; Done marks that no value
          // is bound.
          if (Field.DataType == TFieldType.ftOraClob
          && !Elrevia.Vcl.Units.Provider.InformixLob)
          {
            Done = true;
            if (InObject)
            {
              v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s.%s = EMPTY_CLOB(),", new object[]{v.Alias, Elrevia.Vcl.Units.Provider.QuoteFullName(Field.FullName, TI.QuoteChar), Field.FullName}));
            }
            else
            {
              v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s = EMPTY_CLOB(),", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin}));
            }
          }
          else
          {
            if (Field.DataType == TFieldType.ftOraBlob
            && !Elrevia.Vcl.Units.Provider.InformixLob)
            {
              Done = true;
              if (InObject)
              {
                v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s.%s = EMPTY_BLOB(),", new object[]{v.Alias, Elrevia.Vcl.Units.Provider.QuoteFullName(Field.FullName, TI.QuoteChar), Field.FullName}));
              }
              else
              {
                v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s = EMPTY_BLOB(),", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin}));
              }
            }
            else
            {
              if (InObject)
              {
                v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s.%s = ?,", new object[]{v.Alias, Elrevia.Vcl.Units.Provider.QuoteFullName(Field.FullName, TI.QuoteChar), Field.FullName}));
              }
              else
              {
                v.SQL.Add(Elrevia.Vcl.Units.SysUtils.Format(" %s%s%s%1:s = ?,", new object[]{TI.QuotedTableDot, TI.QuoteChar, Field.Origin}));
              }
            }
          }

          // Every "= ?" written above needs exactly one parameter, added here in the same order.
          if (!Done)
          {
            P = Field.NewValue;
            if (Elrevia.Vcl.Units.Variants.VarIsClear(P))
            {
              P = Field.OldValue;
            }

            (v.Params.Add() as TParam).AssignFieldValue(Field, P);
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Factory registered for TSQLResolver; CreateResolver returns a new resolver bound to the
    /// given provider.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ResolverFactory : TCustomResolver.ResolverClass
    {
      /// <summary>
      /// The single factory instance, created by the static constructor.
      /// </summary>
      public static ResolverFactory ec;

      /// <summary>
      /// Running TSQLResolver's class constructor here makes its static setup happen together with
      /// the factory's.
      /// </summary>
      static ResolverFactory()
      {
        ec = new TSQLResolver.ResolverFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSQLResolver).TypeHandle);
      }

      public ResolverFactory()
      {
        FInstanceTypeHandle = typeof(TSQLResolver).TypeHandle;
        FClassParent = TCustomResolver.ResolverClass.dy;
      }

      public virtual object CreateResolver(TDataSetProvider AProvider)
      {
        return new TSQLResolver(AProvider);
      }
    }
  }
}
