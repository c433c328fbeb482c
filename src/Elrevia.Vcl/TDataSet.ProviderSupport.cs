using System;
using System.ComponentModel;
using System.Text;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The dataset's provider support (IProviderSupport) and the virtual members its descendants
	/// override: field values by state, aggregates, index fields, update status and streaming.
	/// </summary>
	public partial class TDataSet : IProviderSupport
	{
		/// <summary>A field's value as seen in the given state (dsOldValue, dsCurValue, dsNewValue ...).</summary>
		protected internal virtual object GetStateFieldValue(TDataSetState State, TField Field)
		{
			return InheritedGetStateFieldValue(State, Field);
		}

		/// <summary>The dataset's own reading of a field in a state, for descendants whose override reads the buffer of that state.</summary>
		internal object InheritedGetStateFieldValue(TDataSetState State, TField Field)
		{
			TDataSetState saveState = SetTempState(State);
			try
			{
				return Field.Value;
			}
			finally
			{
				RestoreState(saveState);
			}
		}

		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		protected internal virtual void ResetAggField(TField Field)
		{
		}

		protected internal virtual object GetAggregateValue(TField Field)
		{
			return null;
		}

		protected internal virtual bool GetIsIndexField(TField Field)
		{
			return Field.FIsIndexField;
		}

		public virtual TUpdateStatus UpdateStatus()
		{
			return TUpdateStatus.usUnmodified;
		}

		/// <summary>Copies the current record into Buffer; false when the dataset cannot.</summary>
		public virtual bool GetCurrentRecord(nint Buffer)
		{
			return false;
		}

		protected internal virtual void DefChanged(object Sender)
		{
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		public string Name
		{
			get { return TComponentHelper.get_Name(this); }
			set { TComponentHelper.set_Name(this, value); }
		}

		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		/// <summary>The record buffer past the last one in use, for work on a record outside the ring.</summary>
		public IntPtr TempBuffer()
		{
			return FRecordCount < FBuffers.Length ? FBuffers[FRecordCount] : IntPtr.Zero;
		}

		internal TFieldDefList FFieldDefList;

		/// <summary>The field defs by full name, nested defs included.</summary>
		public TFieldDefList FieldDefList
		{
			get
			{
				if (FFieldDefList == null) FFieldDefList = new TFieldDefList(this);
				return FFieldDefList;
			}
		}

		/// <summary>The nested datasets and the datasets linked to this one as their master.</summary>
		public virtual void GetDetailDataSets(TList List)
		{
			List.Clear();
			for (int i = 0; i < FNestedDataSets.Count; i++)
				List.Add(FNestedDataSets[i]);
			for (int i = 0; i < FDataSources.Count; i++)
			{
				TDataSource source = (TDataSource)FDataSources[i];
				for (int j = 0; j < source.FDataLinks.Count; j++)
				{
					TDetailDataLink link = source.FDataLinks[j] as TDetailDataLink;
					if (link != null && link.DetailDataSet != null && List.IndexOf(link.DetailDataSet) < 0)
						List.Add(link.DetailDataSet);
				}
			}
		}

		/// <summary>A new list with copies of the index defs whose options include one of IndexTypes (all of them when IndexTypes is empty).</summary>
		public TIndexDefs GetIndexDefs(TIndexDefs IndexDefs, TIndexOptions IndexTypes)
		{
			if (IndexDefs == null) return null;
			IndexDefs.Update();
			TIndexDefs result = new TIndexDefs(this);
			for (int i = 0; i < IndexDefs.Count; i++)
			{
				if (IndexTypes == 0 || (IndexDefs[i].Options & IndexTypes) != 0)
					result.AddIndexDef().Assign(IndexDefs[i]);
			}
			return result;
		}

		/// <summary>The master and detail fields linking this dataset to its master; none for a dataset without a master link.</summary>
		public virtual void GetDetailLinkFields(TList MasterFields, TList DetailFields)
		{
		}

		/// <summary>Copies Src into Dest (no character set conversion here) and gives its length.</summary>
		public virtual int Translate(string Src, ref string Dest, bool ToOem)
		{
			Dest = Src ?? "";
			return Dest.Length;
		}

		/// <summary>Reads the blob of field FieldNo of the current record into Buffer (grown as needed) and gives its size.</summary>
		public virtual int GetBlobFieldData(int FieldNo, ref byte[] Buffer)
		{
			TField field = FieldByNumber(FieldNo);
			TStream stream = CreateBlobStream(field, TBlobStreamMode.bmRead);
			if (stream == null) return 0;
			try
			{
				int size = (int)stream.Size;
				if (Buffer == null || Buffer.Length < size) Buffer = new byte[size];
				stream.ReadBuffer(Buffer, size);
				return size;
			}
			finally
			{
				stream.Free();
			}
		}

		/// <summary>Opens the dataset a nested dataset lives in, so the nested one has its data.</summary>
		protected internal void OpenParentDataSet(TDataSet ParentDataSet)
		{
			if (ParentDataSet != null && !ParentDataSet.Active)
				ParentDataSet.Open();
		}

		#region IProviderSupport

		protected internal virtual void PSEndTransaction(bool Commit) { }
		protected internal virtual void PSExecute() { Db.DatabaseError(ResStr(DBConsts.SProviderExecuteNotSupported), this); }
		protected internal virtual int PSExecuteStatement(string ASQL, TParams AParams, ref object ResultSet)
		{
			Db.DatabaseError(ResStr(DBConsts.SProviderSQLNotSupported), this);
			return 0;
		}
		protected internal virtual void PSGetAttributes(TList List) { }
		protected internal virtual string PSGetCommandText() { return ""; }
		protected internal virtual TPSCommandType PSGetCommandType() { return TPSCommandType.ctUnknown; }
		protected internal virtual TIndexDef PSGetDefaultOrder() { return null; }
		protected internal virtual TIndexDefs PSGetIndexDefs(TIndexOptions IndexTypes) { return null; }
		protected internal virtual TParams PSGetParams() { return null; }
		protected internal virtual string PSGetQuoteChar() { return "\""; }
		protected internal virtual string PSGetTableName() { return ""; }
		protected internal virtual bool PSInTransaction() { return false; }
		protected internal virtual bool PSIsSQLBased() { return false; }
		protected internal virtual bool PSIsSQLSupported() { return false; }
		protected internal virtual void PSReset() { }
		protected internal virtual void PSStartTransaction() { }
		protected internal virtual bool PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta) { return false; }

		/// <summary>The names of the fields marked pfInKey, separated by semicolons.</summary>
		protected internal virtual string PSGetKeyFields()
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < Fields.Count; i++)
			{
				if ((Fields[i].ProviderFlags & TProviderFlags.pfInKey) != 0)
				{
					if (result.Length > 0) result.Append(';');
					result.Append(Fields[i].FieldName);
				}
			}
			return result.ToString();
		}

		protected internal virtual EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev)
		{
			if (E is EUpdateError) return (EUpdateError)E;
			return new EUpdateError(E.Message, "", 0, Prev != null ? Prev.ErrorCode : 0, E);
		}

		protected internal virtual void PSSetParams(TParams AParams)
		{
			if (AParams != null && AParams.Count != 0) Db.DatabaseError(ResStr(DBConsts.SProviderSQLNotSupported), this);
		}

		protected internal virtual void PSSetCommandText(string CommandText)
		{
			if (!string.IsNullOrEmpty(CommandText)) Db.DatabaseError(ResStr(DBConsts.SProviderSQLNotSupported), this);
		}

		void IProviderSupport.PSEndTransaction(bool Commit) { PSEndTransaction(Commit); }
		void IProviderSupport.PSExecute() { PSExecute(); }
		int IProviderSupport.PSExecuteStatement(string ASQL, TParams AParams, ref object ResultSet) { return PSExecuteStatement(ASQL, AParams, ref ResultSet); }
		void IProviderSupport.PSGetAttributes(TList List) { PSGetAttributes(List); }
		string IProviderSupport.PSGetCommandText() { return PSGetCommandText(); }
		TPSCommandType IProviderSupport.PSGetCommandType() { return PSGetCommandType(); }
		TIndexDef IProviderSupport.PSGetDefaultOrder() { return PSGetDefaultOrder(); }
		TIndexDefs IProviderSupport.PSGetIndexDefs(TIndexOptions IndexTypes) { return PSGetIndexDefs(IndexTypes); }
		string IProviderSupport.PSGetKeyFields() { return PSGetKeyFields(); }
		TParams IProviderSupport.PSGetParams() { return PSGetParams(); }
		string IProviderSupport.PSGetQuoteChar() { return PSGetQuoteChar(); }
		string IProviderSupport.PSGetTableName() { return PSGetTableName(); }
		EUpdateError IProviderSupport.PSGetUpdateException(Exception E, EUpdateError Prev) { return PSGetUpdateException(E, Prev); }
		bool IProviderSupport.PSInTransaction() { return PSInTransaction(); }
		bool IProviderSupport.PSIsSQLBased() { return PSIsSQLBased(); }
		bool IProviderSupport.PSIsSQLSupported() { return PSIsSQLSupported(); }
		void IProviderSupport.PSReset() { PSReset(); }
		void IProviderSupport.PSSetParams(TParams AParams) { PSSetParams(AParams); }
		void IProviderSupport.PSSetCommandText(string CommandText) { PSSetCommandText(CommandText); }
		void IProviderSupport.PSStartTransaction() { PSStartTransaction(); }
		bool IProviderSupport.PSUpdateRecord(TUpdateKind UpdateKind, TDataSet Delta) { return PSUpdateRecord(UpdateKind, Delta); }

		#endregion
	}
}
