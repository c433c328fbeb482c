/*
 * Applies a client delta packet to a provider's data source and reports the rows that failed.
 * ApplyUpdates loads the delta into a reusable update tree, lets the provider see it, runs the
 * tree's updates, and packs any logged error rows into the returned packet. InternalUpdateRecord
 * applies one delta record through the provider's events or DoInsert/DoUpdate/DoDelete, and sends
 * each failure to HandleUpdateError, which decides whether to skip, abort or retry. The fields
 * FMaxErrors, FErrorCount and FPrevResponse carry state between these calls and are reset at the
 * start of each ApplyUpdates. RowRequest reuses the same tree to refresh one row, and most other
 * members forward component and persistence behaviour to helper classes.
 */
namespace Elrevia.Vcl
{
	using Elrevia.Delphi;
	using Elrevia.Delphi.Units;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[TUnitName(@"Elrevia.Vcl.Provider")]
	[RootDesignerSerializer(@"", @"", false)]
	public abstract partial class TCustomResolver : Component, IDisposable, IProviderComponent, IProviderPersistent
	{
		/// <summary>
		/// Returns true when the record should be retried, and may lower MaxErrors to force the run
		/// to stop.
		/// </summary>
		protected internal virtual bool HandleUpdateError(TUpdateTree Tree, EUpdateError E, ref int MaxErrors, ref int ErrorCount)
		{
			bool result;
			TUpdateKind Update;
			TResolverResponse Response;
			
			Update = Tree.Delta.UpdateKind();
			// Default response before the provider's event sees it. For example, MaxErrors 3 and
			// ErrorCount 3 start as rrAbort, while ErrorCount 2 starts as rrSkip.
			if (ErrorCount < MaxErrors)
			{
				Response = TResolverResponse.rrSkip;
			}
			else
			{
				Response = TResolverResponse.rrAbort;
			}
			// A failure while filling the conflict buffer is swallowed so the OnUpdateError
			// handler still runs.
			try
			{
				InitializeConflictBuffer(Tree);
			}
			catch (Exception E2)
			{
			}
			// The handler gets Response by ref and may replace the default chosen above.
			if (Provider.get_OnUpdateError() != null)
			{
				Provider.get_OnUpdateError()(Provider, Tree.Delta, E, Update, ref Response);
			}
			// Ordinals below 2 count as a failed record that is tallied and logged. Ordinals 2 and
			// 3 lead to a retry through the result below. Any higher ordinal does neither.
			if ((byte)Response < 2)
			{
				// Because ErrorCount is incremented before the comparison, the limit is exceeded
				// only on the error after the MaxErrors-th. With MaxErrors 2 and ErrorCount 2,
				// ErrorCount becomes 3, and since 3 > 2 the response becomes rrAbort.
				++ErrorCount;
				if (ErrorCount > MaxErrors)
				{
					Response = TResolverResponse.rrAbort;
				}
				if (Response == TResolverResponse.rrAbort)
				{
					// On abort, MaxErrors is set just below the count so the caller's check
					// ErrorCount <= MaxErrors fails. For example, ErrorCount 1 and MaxErrors 5
					// with an aborting handler give ErrorCount 2 and MaxErrors 1.
					MaxErrors = ErrorCount - 1;
				}
				if ((byte)Response < 2)
				{
					LogUpdateError(Tree, E, Response);
				}
			}
			// Kept so InternalUpdateRecord can reject a retry response that cannot apply to the
			// record.
			FPrevResponse = Response;
			result = (byte)Response >= 2 && (byte)Response < 4;
			return result;
		}
		
		/// <summary>
		/// Copies the server-side new values of a record that was applied successfully into the
		/// error packet, with response rrApply and no exception. This lets the caller receive
		/// changes made while the record was applied.
		/// </summary>
		protected internal virtual void LogUpdateRecord(TUpdateTree Tree)
		{
			int I;
			object Val;
			
			Tree.InitErrorPacket(null, TResolverResponse.rrApply);
			for (I = 0; I <= Tree.Delta.FieldCount - 1; ++I)
			{
				// Blob fields are skipped, and so are data types from ftBytes up to but not
				// including ftAutoInc.
				if (!(TObjectHelper.ClassType(Tree.Delta.Fields.get_Fields(I)) as TField.BlobField).IsBlob() && (Tree.Delta.Fields.get_Fields(I).DataType < TFieldType.ftBytes || Tree.Delta.Fields.get_Fields(I).DataType >= TFieldType.ftAutoInc))
				{
					Val = Tree.Delta.Fields.get_Fields(I).NewValue;
					// Cleared values are not written, so those packet fields keep whatever
					// InitErrorPacket left in them.
					if (!Variants.VarIsClear(Val))
					{
						Tree.ErrorDS.FieldByName(Tree.Delta.Fields.get_Fields(I).FieldName).Value = Val;
					}
				}
			}
			Tree.ErrorDS.Post();
		}
		
		/// <summary>
		/// Writes the error and response into the error packet. Current values are copied only when
		/// the delta has them, and they follow the same field filter as LogUpdateRecord.
		/// </summary>
		protected internal virtual void LogUpdateError(TUpdateTree Tree, EUpdateError E, TResolverResponse Response)
		{
			int I;
			object Val;
			
			Tree.InitErrorPacket(E, Response);
			if (Tree.Delta.HasCurValues())
			{
				for (I = 0; I <= Tree.Delta.FieldCount - 1; ++I)
				{
					if (!(TObjectHelper.ClassType(Tree.Delta.Fields.get_Fields(I)) as TField.BlobField).IsBlob() && (Tree.Delta.Fields.get_Fields(I).DataType < TFieldType.ftBytes || Tree.Delta.Fields.get_Fields(I).DataType >= TFieldType.ftAutoInc))
					{
						Val = Tree.Delta.Fields.get_Fields(I).CurValue;
						if (!Variants.VarIsClear(Val))
						{
							Tree.ErrorDS.FieldByName(Tree.Delta.Fields.get_Fields(I).FieldName).Value = Val;
						}
					}
				}
			}
			Tree.ErrorDS.Post();
		}
		
		/// <summary>
		/// Empty hook. ApplyUpdates and RowRequest call it before any tree work.
		/// </summary>
		protected internal virtual void BeginUpdate()
		{
		}
		
		/// <summary>
		/// Empty hook. It runs in the outer finally of ApplyUpdates and RowRequest, so it runs even
		/// when they fail.
		/// </summary>
		protected internal virtual void EndUpdate()
		{
		}
		
		public TCustomResolver(TBaseProvider AProvider)
		{
			TComponentHelper.Create(this, AProvider);
			FProvider = AProvider;
			// One tree is created here and reused by every ApplyUpdates and RowRequest call, which
			// clear it when they finish.
			FUpdateTree = new TUpdateTree(null, this);
		}

		public virtual void Dispose()
		{
			// FreeAndNil needs a ref of its own parameter type, so the tree goes through an object
			// local and is cast back afterwards.
			object FUpdateTree_ = null;
			
			// The Disposed_ flag makes repeated calls do nothing.
			if (!Disposed_)
			{
				FUpdateTree_ = FUpdateTree;
				SysUtils.FreeAndNil(ref FUpdateTree_);
				FUpdateTree = FUpdateTree_ as TUpdateTree;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Returns a null variant when no row was logged, otherwise the error packet. ErrorCount is
		/// the number of records counted as failed.
		/// </summary>
		[return: OleVariant()]
		public virtual object ApplyUpdates([In] [OleVariant] object Delta, int MaxErrors, out int ErrorCount)
		{
			object result = null;
			
			BeginUpdate();
			try
			{
				FUpdateTree.InitDelta(Delta);
				try
				{
					// The provider sees the whole delta before any record is applied.
					Provider.DoOnUpdateData(FUpdateTree.Delta);
					FPrevResponse = TResolverResponse.rrSkip;
					FMaxErrors = MaxErrors;
					// A MaxErrors of -1 means no limit.
					if (FMaxErrors == -1)
					{
						FMaxErrors = Int32.MaxValue;
					}
					FErrorCount = 0;
					FUpdateTree.DoUpdates();
					ErrorCount = FErrorCount;
					if (FUpdateTree.HasErrors)
					{
						IntPtr PWordBool;
						
						// This is a 4-byte native buffer that receives the XML stream mode
						// property.
						PWordBool = Marshal.AllocHGlobal(4);
						int tryResult = default(int);
						try
						{
							tryResult = FUpdateTree.ErrorDS.DSBase.GetProp(DSProp.dspropXML_STREAMMODE, PWordBool);
							// If reading the property fails or returns zero, the packet's Data is
							// returned. Otherwise the dataset is streamed and turned into a
							// variant.
							if (tryResult != 0 || Marshal.ReadInt32(PWordBool) == 0)
							{
								result = FUpdateTree.ErrorDS.Data;
							}
							else
							{
								IntPtr Stream;
								
								FUpdateTree.ErrorDS.Check(FUpdateTree.ErrorDS.DSBase.StreamDS(out Stream));
								DSIntf.DataPacketToVariant(Stream, ref result);
							}
						}
						finally
						{
							Marshal.FreeHGlobal(PWordBool);
						}
					}
					else
					{
						result = Variants.Null();
					}
					// The caller's original MaxErrors is passed here, not FMaxErrors, which
					// HandleUpdateError may have lowered.
					Provider.DoBeforeCommit(FUpdateTree.Delta, ErrorCount, MaxErrors, result);
				}
				finally
				{
					// The tree is cleared even when updating throws, so it never keeps a delta
					// between calls.
					FUpdateTree.Clear();
				}
			}
			finally
			{
				EndUpdate();
			}

			return result;
		}
		
		public virtual void FreeTreeData(TUpdateTree Tree)
		{
		}
		
		/// <summary>
		/// Marks with pfInKey each delta field whose Origin matches a key field name from the
		/// source, ignoring case.
		/// </summary>
		public virtual void InitKeyFields(TUpdateTree Tree, TPacketDataSet ADelta)
		{
			int I;
			string StrPart;
			int J;
			string Keys;
			
			Keys = ((IProviderSupport) Tree.Source).PSGetKeyFields();
			J = 1;
			// J is a 1-based position that ExtractFieldName moves past each name it reads. A null
			// or empty key list skips the loop.
			while (J <= (Keys != null ? Keys.Length : 0))
			{
				StrPart = Db.ExtractFieldName(Keys, ref J);
				for (I = 0; I <= ADelta.FieldCount - 1; ++I)
				{
					if (SysUtils.CompareText(StrPart, ADelta.Fields.get_Fields(I).Origin) == 0)
					{
						ADelta.Fields.get_Fields(I).ProviderFlags = ADelta.Fields.get_Fields(I).ProviderFlags | TProviderFlags.pfInKey;
						// Only the first field with a matching Origin gets the flag.
						break;
					}
				}
			}
		}
		
		public virtual void InitTreeData(TUpdateTree Tree)
		{
		}
		
		public virtual void InternalBeforeResolve(TUpdateTree Tree)
		{
		}
		
		/// <summary>
		/// Returns false once the error count has gone past the limit.
		/// </summary>
		public virtual bool InternalUpdateRecord(TUpdateTree Tree)
		{
			bool result;
			TUpdateKind Kind;
			EUpdateError UpdateErrorObj;
			EUpdateError UpdateError;
			int SaveRecNo;
			Exception E;
			bool Applied;
			
			UpdateErrorObj = null;
			UpdateError = null;
			// The first attempt uses delta values. Retries after a handled error switch to current
			// values.
			Tree.Delta.UseCurValues = false;
			while (true)
			{
				try
				{
					Kind = Tree.Delta.UpdateKind();
					// An insert retried with a response of ordinal 2 or 3 is rejected, and so is a
					// merge retry while merge conflicts remain. The error this raises is caught
					// below and goes through HandleUpdateError again.
					if (Kind == TUpdateKind.ukInsert && ((byte)FPrevResponse >= 2 && (byte)FPrevResponse < 4) || FPrevResponse == TResolverResponse.rrMerge && Tree.Delta.HasMergeConflicts())
					{
						Db.DatabaseError(MidConst.SInvalidResponse, null);
					}
					Applied = false;
					// A BeforeUpdateRecord handler may move the cursor, so the record position is
					// restored before the record is applied.
					SaveRecNo = Tree.Delta.RecNo;
					try
					{
						Provider.DoBeforeUpdateRecord(Tree.Source, Tree.Delta, Kind, ref Applied);
					}
					finally
					{
						if (Tree.Delta.RecNo != SaveRecNo)
						{
							Tree.Delta.RecNo = SaveRecNo;
						}
					}
					// When the handler sets Applied, the built-in insert, update or delete is
					// skipped, but AfterUpdateRecord still runs.
					if (!Applied)
					{
						switch (Kind)
						{
							case TUpdateKind.ukModify:
								if ((Provider.Options & TProviderOptions.poDisableEdits) != 0)
								{
									// Exceptions from disabled operations are caught below and
									// treated like any other update failure.
									throw new Exception(MidConst.SNoEditsAllowed);
								}
								DoUpdate(Tree);
								break;
							
							case TUpdateKind.ukInsert:
								if ((Provider.Options & TProviderOptions.poDisableInserts) != 0)
								{
									throw new Exception(MidConst.SNoInsertsAllowed);
								}
								DoInsert(Tree);
								break;
							
							case TUpdateKind.ukDelete:
								if ((Provider.Options & TProviderOptions.poDisableDeletes) != 0)
								{
									throw new Exception(MidConst.SNoDeletesAllowed);
								}
								DoDelete(Tree);
								break;
						}
					}
					Provider.DoAfterUpdateRecord(Tree.Source, Tree.Delta, Kind);
					// New values changed during the apply are sent back only when
					// poPropogateChanges is set.
					if ((Provider.Options & TProviderOptions.poPropogateChanges) != 0 && Tree.Delta.NewValuesModified)
					{
						LogUpdateRecord(Tree);
					}
					break;
				}
				catch (Exception E2)
				{
					E = E2;
					// Only the two latest error objects are kept. On the third failure U1 is
					// freed, U2 becomes the previous error, and U3 is built from E and U2.
					TObjectHelper.Free(UpdateErrorObj);
					UpdateErrorObj = UpdateError;
					UpdateError = ((IProviderSupport) Tree.Source).PSGetUpdateException(E, UpdateErrorObj);
					// A true result means retry the same record. Anything else ends the loop with
					// the error already counted and logged.
					if (HandleUpdateError(Tree, UpdateError, ref FMaxErrors, ref FErrorCount))
					{
						Tree.Delta.UseCurValues = true;
						continue;
					}
					break;
				}
			}
			TObjectHelper.Free(UpdateErrorObj);
			TObjectHelper.Free(UpdateError);
			// Reset so the next record is not judged by this record's last response.
			FPrevResponse = TResolverResponse.rrSkip;
			result = FErrorCount <= FMaxErrors;
			return result;
		}
		
		[return: OleVariant()]
		public virtual object RowRequest([OleVariant] object Row, TFetchOptions Options)
		{
			BeginUpdate();
			try
			{
				// The row packet is loaded as the tree's delta, refreshed with Options, and its
				// data returned.
				FUpdateTree.InitDelta(Row);
				try
				{
					FUpdateTree.RefreshData(Options);
					// The return value is read before the finally clears the tree.
					return FUpdateTree.Delta.Data;
				}
				finally
				{
					FUpdateTree.Clear();
				}
			}
			finally
			{
				EndUpdate();
			}
		}
		
		[return: TComponentName()]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[Browsable(false)]
		public TBaseProvider Provider
		{
			get
			{
				return FProvider;
			}
		}
		
		protected internal virtual void SetName([In] [TComponentName()] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		
		/// <summary>
		/// Explicit interface members forward to the protected virtual methods, so an override in a
		/// derived class also applies to calls made through the interface.
		/// </summary>
		void IProviderPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		void IProviderComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		Component IProviderComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		Component IProviderComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		MarshalByRefObject IProviderPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		void IProviderComponent.Loaded()
		{
			this.Loaded();
		}
		
		void IProviderComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		void IProviderComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		void IProviderComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		void IProviderComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}

		void IProviderComponent.Updated()
		{
			this.Updated();
		}
		
		void IProviderComponent.Updating()
		{
			this.Updating();
		}
		
		void IProviderComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		void IProviderComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		void IProviderComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		void IProviderComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		[Browsable(false)]
		public TUpdateTree UpdateTree
		{
			get
			{
				return FUpdateTree;
			}
		}
		
		void IProviderComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		/// <summary>
		/// Name is exposed as accessor methods that go through GetName and SetName.
		/// </summary>
		[return: TComponentName()]
		public string get_Name()
		{
			return GetName();
		}
		
		public void set_Name([In] [TComponentName()] string NewName)
		{
			SetName(NewName);
		}
		
		/// <summary>
		/// Whether Name is streamed is decided by TComponentHelper.
		/// </summary>
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		
		[Browsable(true)]
		[Variant()]
		public object Tag
		{
			[return: Variant()]
			get
			{
				return GetTag();
			}
			
			[param: Variant()]
			set
			{
				SetTag(value);
			}
		}

		[return: Variant()]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		
		protected internal void SetTag([Variant()] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In] [TComponentName()] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		
		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		
		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([In] [IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IProviderPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public DelphiClassFactory ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level queries take a ResolverClass reference and forward to TObjectHelper.
		/// </summary>
		public static string ClassName(ResolverClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(ResolverClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		public static DelphiClassFactory ClassParent(ResolverClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		public static Type ClassInfo(ResolverClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(ResolverClass Self, DelphiClassFactory AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static MemberInfo MethodAddress(ResolverClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(ResolverClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ResolverClass : DelphiClassFactory
		{
			public static readonly ResolverClass dy = new ResolverClass();

			public static ResolverClass ClassInstance
			{
				get { return dy; }
			}

			public ResolverClass()
			{
				// Records TCustomResolver's type handle, so class queries made through this
				// reference resolve to this type.
				FInstanceTypeHandle = typeof(TCustomResolver).TypeHandle;
			}
			
			/// <summary>
			/// Returns null at this level.
			/// </summary>
			public virtual object CreateResolver(TBaseProvider AProvider)
			{
				object result = null;
				return result;
			}
			
			/// <summary>
			/// Forwards registration with the class and program identifiers to TComponentHelper.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
