/*
 * Builds data packets from a dataset through a native writer object: first column descriptions and
 * packet attributes, then record values field by field. GetDataPacket drives the sequence.
 * SetupSequence creates the writer and a tree of per-field info records, WriteMetaData describes
 * every column through AddColumn, and WriteDataSet walks the records and hands each info record to
 * PutProc, which picks a Put method by field kind and type. The tree in FPutFieldInfo is kept
 * between calls, rebuilt when metadata is requested, rebound by RefreshFieldInfos for default
 * fields and released by Dispose. Detail and nested datasets recurse through the same methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// Writes one dataset, with its details and nested datasets, into a packet. SetupSequence must
	/// run before WriteDataSet so that the writer and the field info tree exist.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Provider")]
	public class TDataPacketWriter : TCustomPacketWriter
	{
		/// <summary>
		/// Set through Constraints; when true, WriteMetaData also writes record, field and
		/// default-expression constraints.
		/// </summary>
		private bool FConstraints;
		/// <summary>
		/// Root of the info tree built by InitFieldInfos: one entry per field of the top dataset,
		/// followed by one entry per detail dataset. It is reused across packets until metadata is
		/// requested again.
		/// </summary>
		private Array FPutFieldInfo;
		/// <summary>
		/// Provider options read through Options; they decide read-only flags, blob and detail
		/// fetching, index order and cascade semantics.
		/// </summary>
		private TProviderOptions FOptions;
		/// <summary>
		/// Packet options read through PacketOptions; they decide whether metadata is rebuilt and
		/// which XML mode the writer uses.
		/// </summary>
		private TGetRecordOptions FPacketOptions;
		/// <summary>
		/// Single handler, set and cleared only through the OnGetParams accessors.
		/// </summary>
		private TGetParamsEvent FOnGetParams;

		/// <summary>
		/// Writes the column description for one info record, followed by its field attributes. For
		/// ADT and array fields it then recurses into the child columns, and for detail or nested
		/// datasets it writes their metadata after the column itself.
		/// </summary>
		protected internal virtual void AddColumn([System.Runtime.InteropServices.InAttribute()] TPutFieldInfo Info)
		{
			unsafe {
				string Constr = default(string);
				int FldType = 0;
				int FldAttribs = 0;
				// A detail dataset entry has no field. It is described as one column named after
				// the dataset, whose type value includes the total count of nested info records
				// from CountFields.
				if (Info.IsDetail && Info.Field == null)
				{
					FldType = 0xE0000 | CountFields(Info.FieldInfos as TPutFieldInfo[]) | 0x1000000;
					AddFldDesc(this, Info.DataSet.Name, FldType, 0);
					WriteMetaData(Info.DataSet, Info.FieldInfos as TPutFieldInfo[], false);
				}
				else
				{
					int FldSize = 0;
					// Read-only and calculated or lookup fields get attribute bit 2. Hidden fields
					// get bits 1 and 2, required fields get bit 4, and autoinc fields are left out
					// of the required bit.
					if (Info.Field.ReadOnly || Info.Field.FieldKind != TFieldKind.fkData)
						FldAttribs = FldAttribs | 2;
					if (Info.Field.Required && Info.Field.DataType != TFieldType.ftAutoInc)
						FldAttribs = FldAttribs | 4;
					if ((Info.Field.ProviderFlags & TProviderFlags.pfHidden) != 0)
						FldAttribs = FldAttribs | 1 | 2;
					// The mapped base type is shifted into the upper 16 bits, and each case then
					// ORs its size or count into the low bits.
					int FldAttr = Elrevia.Vcl.Units.Provider.PacketTypeMap[(int)Info.Field.DataType];
					switch (Info.Field.DataType)
					{
						case TFieldType.ftString:
						case TFieldType.ftVarBytes:
						case TFieldType.ftFixedChar:
						case TFieldType.ftWideString:
						case TFieldType.ftGuid:
							// String-like columns carry their byte size in WIDTH. The low bit
							// chosen here depends on that size: 100 gives 1, while 255 or more
							// gives 2.
							FldAttr = (FldAttr << 16) | 0x400000;
							if (Info.Size < 255)
								FldAttr = FldAttr | 1;
							else
								FldAttr = FldAttr | 2;
							FldSize = Info.Size;
							break;
						case TFieldType.ftBCD:
							// BCD width is the precision, or 32 when the field is not a TBCDField
							// or has no precision. The low bits hold half the width, rounded up to
							// even, plus 2. Precision 10 gives 5, then 6, then 8; the default 32
							// gives 16 and then 18.
							if (!((object) Info.Field is TBCDField) || ((object) Info.Field as TBCDField).Precision == 0)
							{
								FldSize = 32;
							}
							else
							{
								FldSize = ((object) Info.Field as TBCDField).Precision;
							}
							int Temp = FldSize >> 1;
							Temp = Temp + (Temp & 1);
							FldAttr = (FldAttr << 16) | (Temp + 2);
							break;
						case TFieldType.ftADT:
							// ADT columns carry their child field count in the low bits.
							FldAttr = (FldAttr << 16) | 0x1000000 | ((object) Info.Field as TObjectField).FieldCount;
							break;
						case TFieldType.ftArray:
							// Array columns carry the element count given by the field's Size.
							FldAttr = (FldAttr << 16) | 0x1000000 | 0x2000000 | ((TField)((object) Info.Field as TObjectField)).Size;
							break;
						case TFieldType.ftReference:
						case TFieldType.ftDataSet:
							// Nested dataset and reference columns carry the recursive count of
							// their nested info records.
							FldAttr = (FldAttr << 16) | 0x1000000 | 0x4000000 | CountFields(Info.FieldInfos as TPutFieldInfo[]);
							break;
						case TFieldType.ftTimeStamp:
							FldAttr = (FldAttr << 16) | sizeof(TSQLTimeStamp);
							break;
						case TFieldType.ftFMTBcd:
							if (!((object) Info.Field is TFMTBCDField))
							{
								// Subtraction binds tighter than the shift, so a DataSize of 34
								// gives a width of (34 - 2) << 1 = 64. Results of zero or below
								// fall back to 32.
								FldSize = Info.Field.DataSize - 2 << 1;
								if (FldSize <= 0)
								{
									FldSize = 32;
								}
							}
							else if (((object) Info.Field as TFMTBCDField).Precision == 0)
							{
								FldSize = 32;
							}
							else
							{
								FldSize = ((object) Info.Field as TFMTBCDField).Precision;
							}
							// Same half-width rounding as the BCD case, applied to the FMTBcd
							// width.
							Temp = FldSize >> 1;
							Temp = Temp + (Temp & 1);
							FldAttr = (FldAttr << 16) | (Temp + 2);
							break;
						default:
							// Blob classes report their own Size as WIDTH. Other fixed types put
							// the size from the info record into the low bits and get no WIDTH.
							if (((object) Elrevia.Delphi.Units.System.GetMetaClass((object) Info.Field) as TField.BlobField).IsBlob())
							{
								FldAttr = (FldAttr << 16) | 0x400000 | 4;
								FldSize = Info.Field.Size;
							}
							else
							{
								FldAttr = (FldAttr << 16) | Info.Size;
							}
							break;
					}
					AddFldDesc(this, Info.Field.FieldName, FldAttr, FldAttribs);
					// Names of 32 characters or more are also stored whole as a FIELDNAME
					// attribute.
					if ((Info.Field.FieldName != null ? Info.Field.FieldName.Length : 0) >= 32)
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "FIELDNAME", OleVariantHelper.op_Implicit(Info.Field.FieldName), true);
					}
					if (Info.Field.FieldKind != TFieldKind.fkData)
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "SERVER_CALC", OleVariantHelper.op_Implicit(true), true);
					}
					// PROVFLAGS is written only when the flags differ from the default pair of
					// in-update and in-where.
					if (Info.Field.ProviderFlags != (TProviderFlags.pfInUpdate | TProviderFlags.pfInWhere))
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "PROVFLAGS", OleVariantHelper.op_Implicit((byte)(int)Info.Field.ProviderFlags), true);
					}
					if (!String.IsNullOrEmpty(Info.Field.Origin))
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "ORIGIN", OleVariantHelper.op_Implicit(Info.Field.Origin), true);
					}
					// FldSize stays 0 for every type except string-like, BCD, FMTBcd and blob
					// columns, so only those columns get WIDTH.
					if (FldSize > 0)
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "WIDTH", OleVariantHelper.op_Implicit(FldSize), false);
					}
					switch (Info.Field.DataType)
					{
						case TFieldType.ftBCD:
						case TFieldType.ftFMTBcd:
							// For BCD fields Size holds the number of decimals, so DECIMALS is
							// skipped when it is zero.
							if (Info.Field.Size != 0)
							{
								AddAttribute(TPcktAttrArea.fldAttrArea, "DECIMALS", OleVariantHelper.op_Implicit(Info.Field.Size), false);
							}
							break;
					}
					AddConstraintAttrs(this, Info.Field);
					// Maps the field type to a SUBTYPE name. An ADT only gets one when its parent
					// is a nested table or a reference; otherwise the name stays empty and no
					// attribute is written.
					switch (Info.Field.DataType)
					{
						case TFieldType.ftString:
							if (((object) Info.Field is TStringField) && ((object) Info.Field as TStringField).FixedChar)
							{
								Constr = "FixedChar";
							}
							else
							{
								Constr = "";
							}
							break;
						case TFieldType.ftCurrency:
							Constr = "Money";
							break;
						case TFieldType.ftVarBytes:
						case TFieldType.ftBlob:
							Constr = "Binary";
							break;
						case TFieldType.ftAutoInc:
							Constr = "Autoinc";
							break;
						case TFieldType.ftMemo:
							Constr = "Text";
							break;
						case TFieldType.ftGraphic:
							Constr = "Graphics";
							break;
						case TFieldType.ftFmtMemo:
							Constr = "Formatted";
							break;
						case TFieldType.ftParadoxOle:
							Constr = "Ole";
							break;
						case TFieldType.ftDBaseOle:
							Constr = "dBASEOle";
							break;
						case TFieldType.ftTypedBinary:
							Constr = "TypedBinary";
							break;
						case TFieldType.ftADT:
							if (Info.Field.ParentField != null)
							{
								switch (((TField)Info.Field.ParentField).DataType)
								{
									case TFieldType.ftReference:
									case TFieldType.ftDataSet:
										Constr = "ADTNestedTable";
										break;
								} // switch
							}
							break;
						case TFieldType.ftReference:
							Constr = "Reference";
							break;
						case TFieldType.ftOraBlob:
							Constr = "HBinary";
							break;
						case TFieldType.ftOraClob:
							Constr = "HMemo";
							break;
						case TFieldType.ftGuid:
							Constr = "Guid";
							break;
						case TFieldType.ftWideMemo:
							Constr = "WideText";
							break;
						default:
							Constr = "";
							break;
					} // switch
					if (!String.IsNullOrEmpty(Constr))
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "SUBTYPE", OleVariantHelper.op_Implicit(Constr), false);
					}
					if ((object) Info.Field is TObjectField)
					{
						AddAttribute(TPcktAttrArea.fldAttrArea, "TYPENAME", OleVariantHelper.op_Implicit(((object) Info.Field as TObjectField).ObjectType), false);
					}
					// Extra display properties are streamed only when the provider asks for field
					// properties.
					if ((Options & TProviderOptions.poIncFieldProps) != 0)
						AddExtraFieldProps(Info.Field);
					switch (Info.Field.DataType)
					{
						// Child columns follow their parent directly, in info-tree order, which
						// matches the order in which PutADTField and PutArrayField later write
						// their values.
						case TFieldType.ftADT:
						case TFieldType.ftArray:
							int I;
							TPutFieldInfo[] FieldInfos = Info.FieldInfos as TPutFieldInfo[];
							int Count = FieldInfos != null ? FieldInfos.Length : 0;
							for (I = 0; I < Count; I++)
							{
								AddColumn(FieldInfos[I]);
							} // for
							break;
						case TFieldType.ftReference:
						case TFieldType.ftDataSet:
							if ((object) Info.Field is TDataSetField)
							{
								// Reference fields pass IsReference, which makes the nested
								// metadata read-only.
								WriteMetaData(((object) Info.Field as TDataSetField).NestedDataSet, Info.FieldInfos as TPutFieldInfo[], Info.Field.DataType == TFieldType.ftReference);
							}
							break;
					} // switch
				}
			} // unsafe
		}

		/// <summary>
		/// Adds the record-level check constraints, then the default expression and the constraints
		/// of every field, all compiled with one shared expression parser that is freed at the end.
		/// Any failure is raised again as an EDSWriter whose message names the dataset or field,
		/// with the original message appended.
		/// </summary>
		protected internal virtual void AddConstraints(TDataSet DataSet)
		{
			TField FD;
			int I;
			TExprParser Expr = new TExprParser(DataSet, "", default(TFilterOptions), default(TParserOptions), "", null, Elrevia.Vcl.Units.DSIntf.FieldTypeMap);
			try
			{
				// The Constraints property is looked up by name, so datasets without it, or with a
				// value of another type, skip the record constraints.
				object O_ = Elrevia.Vcl.Units.Provider.GetObjectProperty(DataSet, "Constraints");
				if (O_ != null && O_ is TCheckConstraints)
				{
					TCheckConstraints Constrs = (TCheckConstraints) O_;
					try
					{
						for (I = 0; I < Constrs.Count; I++)
						{
							TCheckConstraint Constr = Constrs.get_Items(I);
							// Imported and custom constraints are both added. AddConstraintAttr
							// ignores empty text, so either one can be blank.
							AddConstraintAttr(this, Expr, Constr.ImportedConstraint, Constr.ErrorMessage, "", 0, TConstraintType.ctRecord, false);
							AddConstraintAttr(this, Expr, Constr.CustomConstraint, Constr.ErrorMessage, "", 0, TConstraintType.ctRecord, false);
						} // for
					}
					catch (System.Exception E)
					{
						string Msg;
						if (!String.IsNullOrEmpty(DataSet.Name))
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] {DataSet.Name, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SRecConstFail")});
						}
						else
						{
							Msg = Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SRecConstFail");
						}
						throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, Msg, new object[] {ExceptionMessage(E)});
					}
				}
				//TField level
				for (I = 0; I < DataSet.FieldList.Count; I++)
				{
					FD = DataSet.FieldList.get_Fields(I);
					try
					{
						// Field indices passed on are 1-based positions in FieldList, not local
						// info indices.
						AddConstraintAttr(this, Expr, FD.DefaultExpression, "", FD.FullName, I + 1, TConstraintType.ctDefault, false);
					}
					catch (System.Exception E)
					{
						string Msg;
						// The message prefix falls back from the field name to dataset.fullname
						// and then to the full name alone.
						if (!String.IsNullOrEmpty(FD.Name))
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] {FD.Name, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail")});
						}
						else if (!String.IsNullOrEmpty(FD.DataSet.Name))
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s.%s: %s", new object[] {FD.DataSet.Name, FD.FullName, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail")});
						}
						else
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] {FD.FullName, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SDefExprFail")});
						}
						throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, Msg, new object[] {ExceptionMessage(E)});
					}
					try
					{
						AddConstraintAttr(this, Expr, FD.ImportedConstraint, FD.ConstraintErrorMessage, FD.FullName, I + 1, TConstraintType.ctField, false);
						AddConstraintAttr(this, Expr, FD.CustomConstraint, FD.ConstraintErrorMessage, FD.FullName, I + 1, TConstraintType.ctField, false);
					}
					catch (System.Exception E)
					{
						string Msg;
						if (!String.IsNullOrEmpty(FD.Name))
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] {FD.Name, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail")});
						}
						else if (!String.IsNullOrEmpty(FD.DataSet.Name))
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s.%s: %s", new object[] {FD.DataSet.Name, FD.FullName, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail")});
						}
						else
						{
							Msg = Elrevia.Vcl.Units.SysUtils.Format("%s: %s", new object[] {FD.FullName, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SFieldConstFail")});
						}
						throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, Msg, new object[] {ExceptionMessage(E)});
					}
				} // for
			}
			finally
			{
				Expr.Free();
			}
		}

		/// <summary>
		/// Lets the OnGetParams handler append custom packet-level attributes. The handler fills a
		/// temporary list of TPacketAttribute items, and the list is freed afterwards.
		/// </summary>
		protected internal virtual void AddDataSetAttributes(TDataSet DataSet)
		{
			if (FOnGetParams != null)
			{
				int I;
				TList Params = new TList();
				try
				{
					FOnGetParams(DataSet, Params);
					for (I = 0; I < Params.Count; I++)
					{
						TPacketAttribute P = (TPacketAttribute) Params.get_Items(I);
						AddAttribute(TPcktAttrArea.pcktAttrArea, P.Name, P.Value, P.IncludeInDelta);
					} // for
				}
				finally
				{
					Params.Free();
				}
			}
		}

		/// <summary>
		/// Streams up to 11 properties listed in ExtraFieldProps into memory. Only properties that
		/// exist and are stored are written, and the result is attached as a FIELDPROPS field
		/// attribute.
		/// </summary>
		protected internal void AddExtraFieldProps(TField Field)
		{
			unsafe {
				int I;
				TMemoryStream MStream = new TMemoryStream();
				try
				{
					StreamWriter Wr = new StreamWriter(MStream, 1024);
					try
					{
						Wr.WriteListBegin();
						for (I = 0; I <= 11 - 1; I++)
						{
							WriteProp(Field, Elrevia.Vcl.Units.Provider.ExtraFieldProps[I], Wr);
						} // for
						Wr.WriteListEnd();
						Wr.FlushBuffer();
						// Only a stream of more than 2 bytes is attached. The native chunk is a
						// 4-byte length prefix followed by the stream bytes, so it is Size + 4
						// bytes long.
						if (MStream.Size > 2)
						{
							uint ChunkID = 2156593153u;
							System.IntPtr Chunk = Marshal.AllocHGlobal((int) MStream.Size + 4);
							try
							{
								Marshal.WriteInt32(Chunk, (int) MStream.Size);
								Marshal.Copy(MStream.Memory, 0, (System.IntPtr)(Chunk.ToInt64() + 4), (int) MStream.Size);
								System.IntPtr szName = Marshal.StringToHGlobalAnsi("FIELDPROPS");
								try
								{
									Check(DSWriter.AddAttribute(TPcktAttrArea.fldAttrArea, szName, ChunkID, (uint)(MStream.Size + 4), Chunk));
								}
								finally
								{
									Marshal.FreeHGlobal(szName);
								}
							}
							finally
							{
								Marshal.FreeHGlobal(Chunk);
							}
						}
					}
					finally
					{
						Wr.Free();
					}
				}
				finally
				{
					MStream.Free();
				}
			} // unsafe
		}

		/// <summary>
		/// For each detail dataset entry, writes an MD_FIELDLINKS array that links master fields to
		/// detail fields by their local indices.
		/// </summary>
		protected internal virtual void AddFieldLinks([System.Runtime.InteropServices.InAttribute()] TPutFieldInfo[] Info)
		{
			int I;
			TObjectList MasterFields = new TObjectList(false);
			try
			{
				TObjectList DetailFields = new TObjectList(false);
				try
				{
					int J;
					int InfoCount = Info != null ? Info.Length : 0;
					for (J = 0; J < InfoCount; J++)
					{
						if (Info[J].IsDetail && Info[J].Field == null)
						{
							Info[J].DataSet.GetDetailLinkFields(MasterFields, DetailFields);
							// A link is written only when there is at least one master field and
							// at least as many detail fields, because the second loop reads
							// DetailFields by master position.
							if (MasterFields.Count > 0 && MasterFields.Count <= DetailFields.Count)
							{
								// The upper bound is 2N, so the array holds 2N + 1 slots. Slot 0
								// is the detail's local index, slots 1..N are master indices from
								// Info, and slots N+1..2N are detail indices from the detail's own
								// FieldInfos. With two link fields the array has 5 slots.
								object Res = Elrevia.Vcl.Units.Variants.VarArrayCreate(new int[] {0, MasterFields.Count << 1}, 2);
								VariantHelper.set_Items(Res, new int[] {0}, VariantHelper.op_Implicit(Info[J].LocalFieldIndex));
								for (I = 0; I < MasterFields.Count; I++)
								{
									VariantHelper.set_Items(Res, new int[] {I + 1}, VariantHelper.op_Implicit(GetFieldIdx((MasterFields.get_Items(I) as TField).FieldName, Info)));
								} // for
								for (I = 0; I < MasterFields.Count; I++)
								{
									VariantHelper.set_Items(Res, new int[] {I + MasterFields.Count + 1}, VariantHelper.op_Implicit(GetFieldIdx((DetailFields.get_Items(I) as TField).FieldName, Info[J].FieldInfos as TPutFieldInfo[])));
								} // for
								AddAttribute(TPcktAttrArea.pcktAttrArea, "MD_FIELDLINKS", OleVariantHelper.op_Implicit(Res), false);
							}
						}
					} // for
				}
				finally
				{
					DetailFields.Free();
				}
			}
			finally
			{
				MasterFields.Free();
			}
		}

		/// <summary>
		/// Writes DEFAULT_ORDER, PRIMARY_KEY and one UNIQUE_KEY per unique index. The three
		/// reusable lists in IndexDesc are shared by every GetIndex call and freed in reverse
		/// order.
		/// </summary>
		protected internal void AddIndexDefs(TDataSet DataSet, [System.Runtime.InteropServices.InAttribute()] TPutFieldInfo[] Info)
		{
			unsafe {
				FieldMetadata IndexDesc = default(FieldMetadata);
				IndexDesc.Info = Info;
				IndexDesc.DataSet = DataSet;
				IndexDesc.FieldList = new TObjectList(false);
				try
				{
					IndexDesc.CaseList = new TObjectList(false);
					try
					{
						IndexDesc.DescList = new TObjectList(false);
						try
						{
							object V;
							TIndexDef IndexDef;
							// With poRetainServerOrder no default order is requested, so no
							// DEFAULT_ORDER attribute is written.
							if ((Options & TProviderOptions.poRetainServerOrder) == 0)
							{
								IndexDef = ((IProviderSupport) IndexDesc.DataSet).PSGetDefaultOrder();
							}
							else
							{
								IndexDef = null;
							}
							if (IndexDef != null)
							{
								try
								{
									V = GetIndex(this, ref IndexDesc, IndexDef);
									AddAttribute(TPcktAttrArea.pcktAttrArea, "DEFAULT_ORDER", V, false);
								}
								finally
								{
									IndexDef.Free();
								}
							}
							TIndexDef Index;
							string PrimaryFlds = ((IProviderSupport) IndexDesc.DataSet).PSGetKeyFields();
							TIndexDefs IndexDefs = ((IProviderSupport) IndexDesc.DataSet).PSGetIndexDefs(TIndexOptions.ixUnique);
							try
							{
								int I;
								if (!String.IsNullOrEmpty(PrimaryFlds))
								{
									V = OleVariantHelper.op_Implicit((object) Elrevia.Vcl.Units.Variants.Null());
									if (IndexDefs != null)
									{
										// The primary key prefers a unique index on exactly the
										// key fields, because GetIndex adds case and descending
										// flags. Without such an index, the key is built below
										// from plain field indices.
										Index = IndexDefs.GetIndexForFields(PrimaryFlds, false);
										if (Index != null)
										{
											V = GetIndex(this, ref IndexDesc, Index);
											Index.Free();
										}
									}
									if (Elrevia.Vcl.Units.Variants.VarIsNull(OleVariantHelper.op_Implicit(V)))
									{
										IndexDesc.FieldList.Clear();
										IndexDesc.DataSet.GetFieldList(IndexDesc.FieldList, PrimaryFlds);
										// The fallback array has one slot per key field, each
										// holding the local index from GetFieldIdx, or -1 for a
										// name missing from the top level.
										V = OleVariantHelper.op_Implicit((object) Elrevia.Vcl.Units.Variants.VarArrayCreate(new int[] {0, IndexDesc.FieldList.Count - 1}, 2));
										for (I = 0; I < IndexDesc.FieldList.Count; I++)
										{
											OleVariantHelper.set_Items(V, new int[] {I}, OleVariantHelper.op_Implicit(GetFieldIdx((IndexDesc.FieldList.get_Items(I) as TField).FieldName, IndexDesc.Info)));
										} // for
									}
									if (!Elrevia.Vcl.Units.Variants.VarIsNull(OleVariantHelper.op_Implicit(V)))
									{
										AddAttribute(TPcktAttrArea.pcktAttrArea, "PRIMARY_KEY", V, false);
									}
								}
								if (IndexDefs != null)
								{
									for (I = 0; I < IndexDefs.Count; I++)
									{
										V = GetIndex(this, ref IndexDesc, IndexDefs.get_Items(I));
										AddAttribute(TPcktAttrArea.pcktAttrArea, "UNIQUE_KEY", V, false);
									} // for
								}
							}
							finally
							{
								IndexDefs?.Free();
							}
						}
						finally
						{
							IndexDesc.DescList.Free();
						}
					}
					finally
					{
						IndexDesc.CaseList.Free();
					}
				}
				finally
				{
					IndexDesc.FieldList.Free();
				}
			} // unsafe
		}

		/// <summary>
		/// Walks the info tree depth first and clears each nested FieldInfos array after its own
		/// children are cleared.
		/// </summary>
		protected internal virtual void FreeInfoRecords(ref Array Info)
		{
			int I;
			TPutFieldInfo[] Infos = Info as TPutFieldInfo[];
			int Count = Infos != null ? Infos.Length : 0;
			for (I = 0; I < Count; I++)
			{
				if (Infos[I].FieldInfos != null)
				{
					FreeInfoRecords(ref Infos[I].FieldInfos);
					Infos[I].FieldInfos = null;
				}
			} // for
		}

		/// <summary>
		/// Returns the LocalFieldIndex of the first entry whose field name matches exactly, using
		/// an ordinal, case-sensitive comparison. Returns -1 if no entry matches. Only the given
		/// level is searched, and detail entries without a field are skipped.
		/// </summary>
		protected internal int GetFieldIdx([System.Runtime.InteropServices.InAttribute()] string FieldName, [System.Runtime.InteropServices.InAttribute()] TPutFieldInfo[] Info)
		{
			int I;
			int Result = - 1;
			int Count = Info != null ? Info.Length : 0;
			for (I = 0; I < Count; I++)
			{
				if (Info[I].Field != null && String.CompareOrdinal(Info[I].Field.FieldName, FieldName) == 0)
				{
					Result = Info[I].LocalFieldIndex;
					break;
				}
			} // for
			return Result;
		}

		/// <summary>
		/// Builds one info level: the dataset's fields first, then one entry per detail dataset.
		/// LocalIdx starts at 1 for this level, while GlobalIdx keeps counting across all levels
		/// and is returned through ref.
		/// </summary>
		protected internal TPutFieldInfo[] InitFieldInfos(TDataSet ADataSet, ref int GlobalIdx)
		{
			TPutFieldInfo[] Result = default(TPutFieldInfo[]);
			int LocalIdx = 1;
			int I;
			TObjectList DSets = new TObjectList(false);
			try
			{
				ADataSet.GetDetailDataSets(DSets);
				Result = new TPutFieldInfo[ADataSet.FieldCount + DSets.Count];
				for (I = 0; I < ADataSet.FieldCount; I++)
				{
					InitFldInfo(this, ADataSet, ADataSet.Fields.get_Fields(I), ref Result[I], ref GlobalIdx, ref LocalIdx);
				} // for
				for (I = 0; I < DSets.Count; I++)
				{
					InitFldInfo(this, DSets.get_Items(I) as TDataSet, null, ref Result[ADataSet.FieldCount + I], ref GlobalIdx, ref LocalIdx);
				} // for
			}
			finally
			{
				DSets.Free();
			}
			return Result;
		}

		/// <summary>
		/// Rebinds field and dataset references in an existing tree without rebuilding it. It
		/// indexes Infos with the same layout as InitFieldInfos, so the field and detail counts
		/// must be unchanged.
		/// </summary>
		protected internal void RefreshFieldInfos(TDataSet ADataSet, ref Array Info)
		{
			int I;
			TPutFieldInfo[] Infos = Info as TPutFieldInfo[];
			TObjectList DSets = new TObjectList(false);
			try
			{
				ADataSet.GetDetailDataSets(DSets);
				for (I = 0; I < ADataSet.FieldCount; I++)
				{
					RefreshFldInfo(ADataSet, ADataSet.Fields.get_Fields(I), ref Infos[I]);
				} // for
				for (I = 0; I < DSets.Count; I++)
				{
					RefreshFldInfo(DSets.get_Items(I) as TDataSet, null, ref Infos[ADataSet.FieldCount + I]);
				} // for
			}
			finally
			{
				DSets.Free();
			}
		}

		/// <summary>
		/// Dispatches one column value. An entry without a field is a detail dataset, and non-data
		/// fields are written as calculated values. Every other field goes by data type, and an
		/// unknown type raises SUnknownFieldType with the field name.
		/// </summary>
		protected internal void PutProc(TPutFieldInfo Info)
		{
			if (Info.Field == null)
			{
				PutDataSetField(Info);
			}
			else if (Info.Field.FieldKind != TFieldKind.fkData)
			{
				PutCalcField(Info);
			}
			else
			{
				switch (Info.Field.DataType)
				{
					case TFieldType.ftString:
					case TFieldType.ftFixedChar:
					case TFieldType.ftGuid:
						PutStringField(Info);
						break;
					case TFieldType.ftWideString:
						PutWideStringField(Info);
						break;
					case TFieldType.ftVarBytes:
						PutVarBytesField(Info);
						break;
					case TFieldType.ftADT:
						PutADTField(Info);
						break;
					case TFieldType.ftArray:
						PutArrayField(Info);
						break;
					case TFieldType.ftReference:
					case TFieldType.ftDataSet:
						PutDataSetField(Info);
						break;
					case TFieldType.ftSmallint:
					case TFieldType.ftInteger:
					case TFieldType.ftWord:
					case TFieldType.ftBoolean:
					case TFieldType.ftFloat:
					case TFieldType.ftCurrency:
					case TFieldType.ftBCD:
					case TFieldType.ftDate:
					case TFieldType.ftTime:
					case TFieldType.ftDateTime:
					case TFieldType.ftBytes:
					case TFieldType.ftAutoInc:
					case TFieldType.ftLargeint:
					case TFieldType.ftTimeStamp:
					case TFieldType.ftFMTBcd:
						PutField(Info);
						break;
					case TFieldType.ftBlob:
					case TFieldType.ftMemo:
					case TFieldType.ftGraphic:
					case TFieldType.ftFmtMemo:
					case TFieldType.ftParadoxOle:
					case TFieldType.ftDBaseOle:
					case TFieldType.ftTypedBinary:
					case TFieldType.ftOraBlob:
					case TFieldType.ftOraClob:
					case TFieldType.ftWideMemo:
						PutBlobField(Info);
						break;
					default:
						Elrevia.Vcl.Units.Db.DatabaseErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SUnknownFieldType"), new object[] { Info.Field.FieldName}, (System.ComponentModel.Component) null);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a null or changed marker for the ADT itself, then one value per child info record
		/// in order.
		/// </summary>
		protected internal void PutADTField(TPutFieldInfo Info)
		{
			if (Info.Field.IsNull)
			{
				DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
			}
			else
			{
				DSWriter.PutField(TPcktFldStatus.fldIsChanged, 0u, System.IntPtr.Zero);
			}
			int I;
			TPutFieldInfo[] FieldInfos = Info.FieldInfos as TPutFieldInfo[];
			int Count = FieldInfos != null ? FieldInfos.Length : 0;
			for (I = 0; I < Count; I++)
			{
				PutProc(FieldInfos[I]);
			} // for
		}

		/// <summary>
		/// The info tree holds a single template entry for all array elements. Each element is
		/// bound into FieldInfos[0] by AssignFldInfo before it is written, so elements go out in
		/// index order through the same slot.
		/// </summary>
		protected internal void PutArrayField(TPutFieldInfo Info)
		{
			if (Info.Field.IsNull)
			{
				DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
			}
			else
			{
				DSWriter.PutField(TPcktFldStatus.fldIsChanged, 0u, System.IntPtr.Zero);
			}
			int I;
			TObjectField ArrayFld = (TObjectField)((object) Info.Field as TArrayField);
			TPutFieldInfo[] FieldInfos = Info.FieldInfos as TPutFieldInfo[];
			for (I = 0; I < ArrayFld.FieldCount; I++)
			{
				AssignFldInfo(ArrayFld.Fields.get_Fields(I), ref FieldInfos[0]);
				PutProc(FieldInfos[0]);
			} // for
		}

		/// <summary>
		/// Without blobs on demand, reads the blob into a byte array whose first size is 8192, and
		/// a zero length is written as null. With blobs on demand, writes only a 4-byte value
		/// holding Info.Size, under a special length value.
		/// </summary>
		protected internal void PutBlobField(TPutFieldInfo Info)
		{
			unsafe {
				string W = default(string);
				System.IntPtr P = default(System.IntPtr);
				byte[] Buff = null ;
				if ((Options & TProviderOptions.poFetchBlobsOnDemand) == 0)
				{
					Buff = new byte[8192];
					Info.Size = Info.DataSet.GetBlobFieldData(Info.FieldNo, ref Buff);
					if (Info.Size != 0)
					{
						// The buffer is grown when needed so that one byte past the data can hold
						// the terminating zero set on the next line.
						if ((Buff != null ? Buff.Length : 0) <= Info.Size)
						{
							Array.Resize(ref Buff, Info.Size + 1);
						}
						Buff[Info.Size] = 0;
						P = System.IntPtr.Zero;
						try
						{
							if (((object) Info.Field as TBlobField).Transliterate)
							{
								// Transliterated blobs are translated as text, and any zero
								// characters at the ends are trimmed before the byte count is
								// taken. Without transliteration the raw bytes are copied, and
								// Info.Size still limits how many are sent.
								Info.DataSet.Translate(Elrevia.Delphi.Units.System.StringOf(Buff), ref W, false);
								byte[] C = Elrevia.Delphi.Units.System.BytesOf(W.Trim(new char[] {'\0'}));
								Info.Size = (C != null ? C.Length : 0);
								P = Marshal.AllocHGlobal(Info.Size);
								Marshal.Copy(C, 0, P, Info.Size);
							}
							else
							{
								P = Marshal.AllocHGlobal((Buff != null ? Buff.Length : 0));
								Marshal.Copy(Buff, 0, P, (Buff != null ? Buff.Length : 0));
							}
							DSWriter.PutField(TPcktFldStatus.fldIsChanged, (uint)Info.Size, P);
						}
						finally
						{
							if (P != System.IntPtr.Zero)
							{
								Marshal.FreeHGlobal(P);
							}
						}
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				else
				{
					P = Marshal.AllocHGlobal(4);
					try
					{
						Marshal.WriteInt32(P, Info.Size);
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, 2147483649u, P);
					}
					finally
					{
						Marshal.FreeHGlobal(P);
					}
				}
			} // unsafe
		}

		/// <summary>
		/// Calculated and lookup values are read by field into an 8192-byte native buffer. For
		/// string fields, Info.Size is recomputed from the text before the buffer is sent; other
		/// types send their existing size.
		/// </summary>
		protected internal void PutCalcField(TPutFieldInfo Info)
		{
			unsafe {
				System.IntPtr Buff = Marshal.AllocHGlobal(8192);
				byte[] B = default(byte[]);
				try
				{
					string W = default(string);
					if (Info.DataSet.GetFieldData(Info.Field, Buff))
					{
						if ((object) Info.Field is TStringField)
						{
							if (((object) Info.Field as TStringField).Transliterate)
							{
								B = new byte[8192];
								Marshal.Copy(Buff, B, 0, 8192);
								Info.Size = Info.DataSet.Translate(Elrevia.Delphi.Units.System.StringOf(B), ref W, false);
							}
							else
							{
								B = new byte[8192];
								Marshal.Copy(Buff, B, 0, 8192);
								W = Elrevia.Delphi.Units.System.StringOf(B);
								Info.Size = (W != null ? W.Length : 0);
							}
						}
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, (uint)Info.Size, Buff);
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(Buff);
				}
			} // unsafe
		}

		/// <summary>
		/// Writes a 4-byte marker for a detail or nested dataset. When details are not fetched on
		/// demand, the nested rows follow at once, from the first record to the end, and are closed
		/// by EndOfNestedRows.
		/// </summary>
		protected internal void PutDataSetField(TPutFieldInfo Info)
		{
			unsafe {
				TDataSet DataSet = default(TDataSet);
				if (Info.Field != null)
				{
					// A null nested dataset field is written as null and returns at once, with no
					// marker and no rows.
					if (Info.Field.IsNull)
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
						return;
					}
					else
						DataSet = ((object) Info.Field as TDataSetField).NestedDataSet;
				}
				else
				{
					DataSet = Info.DataSet;
				}
				System.IntPtr Chunk = Marshal.AllocHGlobal(4);
				try
				{
					// The marker is int.MinValue with poFetchDetailsOnDemand and -1 otherwise, and
					// only -1 is followed by rows.
					if ((Options & TProviderOptions.poFetchDetailsOnDemand) != 0)
						Marshal.WriteInt32(Chunk, int.MinValue);
					else
						Marshal.WriteInt32(Chunk, - 1);
					DSWriter.PutField(TPcktFldStatus.fldIsChanged, 4u, Chunk);
					if ((Options & TProviderOptions.poFetchDetailsOnDemand) == 0 && Marshal.ReadInt32(Chunk) == - 1)
					{
						DataSet.UpdateCursorPos();
						DataSet.First();
						// BlockReadSize is raised for the nested walk and set back to 0 in the
						// finally block, even if writing fails.
						DataSet.BlockReadSize = int.MaxValue;
						try
						{
							// RecsOut of -1 makes WriteDataSet write every nested record.
							WriteDataSet(DataSet, ref Info.FieldInfos, - 1);
							DSWriter.EndOfNestedRows();
						}
						finally
						{
							DataSet.BlockReadSize = 0;
						}
					}
				}
				finally
				{
					Marshal.FreeHGlobal(Chunk);
				}
			} // unsafe
		}

		/// <summary>
		/// Fixed-size values are read into a native buffer of Info.Size bytes, set from the field's
		/// DataSize in InitFldInfo, and sent with that length.
		/// </summary>
		protected internal void PutField(TPutFieldInfo Info)
		{
			unsafe {
				System.IntPtr PropValue = Marshal.AllocHGlobal(Info.Size);
				try
				{
					if (Info.DataSet.GetFieldData(Info.FieldNo, PropValue))
					{
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, (uint)Info.Size, PropValue);
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(PropValue);
				}
			} // unsafe
		}

		/// <summary>
		/// The buffer is one byte larger than Info.Size, which InitFldInfo set to one less than
		/// DataSize.
		/// </summary>
		protected internal void PutStringField(TPutFieldInfo Info)
		{
			unsafe {
				System.IntPtr Buff = Marshal.AllocHGlobal(Info.Size + 1);
				try
				{
					string W = default(string);
					byte[] B = default(byte[]);
					if (Info.DataSet.GetFieldData(Info.FieldNo, Buff))
					{
						if (((object) Info.Field is TStringField) && ((object) Info.Field as TStringField).Transliterate)
						{
							B = new byte[Info.Size + 1];
							Marshal.Copy(Buff, B, 0, Info.Size);
							Info.Size = Info.DataSet.Translate(Elrevia.Delphi.Units.System.StringOf(B), ref W, false);
						}
						else
						{
							B = new byte[Info.Size + 1];
							Marshal.Copy(Buff, B, 0, Info.Size);
							W = Elrevia.Delphi.Units.System.StringOf(B);
							Info.Size = (W != null ? W.Length : 0);
						}
						// The bytes sent are the value's, up to its terminating zero.
						Info.Size = Array.IndexOf(B, (byte)0);
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, (uint)Info.Size, Buff);
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(Buff);
				}
			} // unsafe
		}

		/// <summary>
		/// Info.Size counts the characters up to the first zero character, and the shift turns it
		/// into a byte count: "abc" gives 3 characters and 6 bytes.
		/// </summary>
		protected internal void PutWideStringField(TPutFieldInfo Info)
		{
			unsafe {
				System.IntPtr Buff = Marshal.AllocHGlobal(2 * (Info.Size + 1));
				try
				{
					if (Info.DataSet.GetFieldData(Info.Field, Buff, false))
					{
						string W = Marshal.PtrToStringUni(Buff);
						Info.Size = (W != null ? W.Length : 0);
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, (uint)(Info.Size << 1), Buff);
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(Buff);
				}
			} // unsafe
		}

		/// <summary>
		/// The field data begins with a 2-byte length, and only that many bytes after it are sent.
		/// This matches the two bytes InitFldInfo subtracts from the VarBytes size.
		/// </summary>
		protected internal void PutVarBytesField(TPutFieldInfo Info)
		{
			unsafe {
				ushort Len = default(ushort);
				System.IntPtr Buff = Marshal.AllocHGlobal(8192);
				try
				{
					if (Info.DataSet.GetFieldData(Info.FieldNo, Buff))
					{
						Len = (ushort)Marshal.ReadInt16(Buff);
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, Len, (System.IntPtr)(Buff + 2));
					}
					else
					{
						DSWriter.PutField(TPcktFldStatus.fldIsNull, 0u, System.IntPtr.Zero);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(Buff);
				}
			} // unsafe
		}

		/// <summary>
		/// Writes the column descriptions for one level, then its packet attributes in a fixed
		/// order: option flags, constraints, index definitions, field links, cascade semantics and
		/// custom parameters.
		/// </summary>
		protected internal virtual void WriteMetaData(TDataSet DataSet, [System.Runtime.InteropServices.InAttribute()] TPutFieldInfo[] Info, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool IsReference )
		{
			int I;
			int Count = Info != null ? Info.Length : 0;
			for (I = 0; I < Count; I++)
			{
				AddColumn(Info[I]);
			} // for
			if ((Options & TProviderOptions.poReadOnly) != 0 || IsReference)
				AddAttribute(TPcktAttrArea.pcktAttrArea, "READONLY", OleVariantHelper.op_Implicit(true), false);
			if ((Options & TProviderOptions.poDisableEdits) != 0)
				AddAttribute(TPcktAttrArea.pcktAttrArea, "DISABLE_EDITS", OleVariantHelper.op_Implicit(true), false);
			if ((Options & TProviderOptions.poDisableInserts) != 0)
				AddAttribute(TPcktAttrArea.pcktAttrArea, "DISABLE_INSERTS", OleVariantHelper.op_Implicit(true), false);
			if ((Options & TProviderOptions.poDisableDeletes) != 0)
				AddAttribute(TPcktAttrArea.pcktAttrArea, "DISABLE_DELETES", OleVariantHelper.op_Implicit(true), false);
			if ((Options & TProviderOptions.poNoReset) != 0)
				AddAttribute(TPcktAttrArea.pcktAttrArea, "NO_RESET_CALL", OleVariantHelper.op_Implicit(true), false);
			if (Constraints)
				AddConstraints(DataSet);
			AddIndexDefs(DataSet, Info);
			AddFieldLinks(Info);
			{
				// Cascade deletes set 1 and cascade updates set 2, so both together give 3.
				// MD_SEMANTICS is written only when at least one is set.
				int Flags = 0;
				if ((Options & TProviderOptions.poCascadeDeletes) != 0)
					Flags = 1;
				if ((Options & TProviderOptions.poCascadeUpdates) != 0)
					Flags = Flags | 2;
				if (Flags != 0)
				{
					AddAttribute(TPcktAttrArea.pcktAttrArea, "MD_SEMANTICS", OleVariantHelper.op_Implicit(Flags), true);
				}
			}
			AddDataSetAttributes(DataSet);
			//Last (empty) element
			if (Info != FPutFieldInfo as TPutFieldInfo[] )
			{
				Check(DSWriter.AddAttribute(TPcktAttrArea.pcktAttrArea, System.IntPtr.Zero, 0u, 0u, System.IntPtr.Zero));
			}
		}

		/// <summary>
		/// Writes up to RecsOut records from the current position and returns how many were
		/// written. -1 means all remaining records. Detail datasets are opened for the walk and
		/// closed again afterwards unless details are fetched on demand.
		/// </summary>
		protected internal virtual int WriteDataSet(TDataSet DataSet, ref Array Info, int RecsOut)
		{
			unsafe {
				int RecsPut = 0;
				if (RecsOut == - 1)
				{
					//fetch all
					RecsOut = int.MaxValue;
				}
				// Default fields are refreshed here so that the info records point at the
				// dataset's current field objects before values are read.
				if (DataSet.DefaultFields)
				{
					RefreshFieldInfos(DataSet, ref Info);
				}
				bool CloseDetailsAfter = (Options & TProviderOptions.poFetchDetailsOnDemand) == 0;
				// CloseDetailsAfter stays true only when details are not fetched on demand and
				// OpenInfoDatasets actually opened at least one detail.
				CloseDetailsAfter = OpenInfoDatasets(Info as TPutFieldInfo[], CloseDetailsAfter) && CloseDetailsAfter;
				while (!DataSet.Eof && RecsPut < RecsOut)
				{
					// Each record begins with a 1-byte zero value written as a changed field,
					// before its columns.
					System.IntPtr P = Marshal.AllocHGlobal(1);
					try
					{
						Marshal.WriteByte(P, 0);
						DSWriter.PutField(TPcktFldStatus.fldIsChanged, 1u, P);
					}
					finally
					{
						Marshal.FreeHGlobal(P);
					}
					int I;
					TPutFieldInfo[] Infos = Info as TPutFieldInfo[];
					int Count = Infos != null ? Infos.Length : 0;
					for (I = 0; I < Count; I++)
					{
						// A failure in one column stops the packet and is passed on to the caller.
						PutProc(Infos[I]);
					} // for
					RecsPut++;
					// The cursor advances only while more records are wanted, so after a limited
					// batch it stays on the last record written.
					if (RecsPut < RecsOut)
						DataSet.Next();
				}
				if (CloseDetailsAfter)
					OpenInfoDatasets(Info as TPutFieldInfo[], false);
				return RecsPut;
			} // unsafe
		}

		/// <summary>
		/// Releases the info tree once, guarded by Disposed_, before the base class disposes.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FreeInfoRecords(ref FPutFieldInfo);
				FPutFieldInfo = null ;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// RecsOut is the requested count on entry, -1 for all, and the number actually written on
		/// return. The native packet is converted into the Data variant.
		/// </summary>
		public virtual void GetDataPacket(TDataSet DataSet, ref int RecsOut, [OleVariant] out System.Object Data)
		{
			unsafe {
				//initialize sequence
				SetupSequence(this, DataSet);
				RecsOut = WriteDataSet(DataSet, ref FPutFieldInfo, RecsOut);
				System.IntPtr P = default(System.IntPtr);
				DSWriter.GetDataPacket(ref P);
				Data = null;
				Elrevia.Vcl.Units.DSIntf.DataPacketToVariant(P, ref Data);
			} // unsafe
		}

		/// <summary>
		/// Closes every detail dataset that is open or was opened here, recursing through nested
		/// levels.
		/// </summary>
		public void Reset()
		{
			DoReset(FPutFieldInfo as TPutFieldInfo[]);
		}

		[System.ComponentModel.Browsable(false)]
		public bool Constraints
		{
			get
			{
				bool Result;
				Result = FConstraints;
				return Result;
			}
			set
			{
				FConstraints = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TGetRecordOptions PacketOptions
		{
			get
			{
				TGetRecordOptions Result;
				Result = FPacketOptions;
				return Result;
			}
			set
			{
				FPacketOptions = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TProviderOptions Options
		{
			get
			{
				TProviderOptions Result;
				Result = FOptions;
				return Result;
			}
			set
			{
				FOptions = value;
			}
		}
		/// <summary>
		/// The event is single-cast: add replaces any handler already set, and remove clears it
		/// only when it is the same delegate.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetParamsEvent get_OnGetParams()
		{
			TGetParamsEvent Result;
			Result = FOnGetParams;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetParams(TGetParamsEvent Value)
		{
			FOnGetParams = Value;
		}
		[System.ComponentModel.Browsable(false)]
		public event TGetParamsEvent OnGetParams
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetParams(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnGetParams == value)
					set_OnGetParams(null);
			}
		}

		/// <summary>
		/// Runs the Provider unit's class constructor first, so that tables such as PacketTypeMap
		/// and ExtraFieldProps are ready before any writer uses them.
		/// </summary>
		static TDataPacketWriter()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Provider).TypeHandle);
		}
		public TDataPacketWriter() : base ()
		{
		}

		/// <summary>
		/// Unwraps objects thrown that are not Exception instances. The result is the message of an
		/// Exception, or "" for anything else.
		/// </summary>
		private static string ExceptionMessage(System.Exception E)
		{
			object ExObj = E is RuntimeWrappedException ? ((RuntimeWrappedException) E).WrappedException : E;
			return ExObj is System.Exception ? ((System.Exception) ExObj).Message : "";
		}

		/// <summary>
		/// Binds one array element to the template info record. An element with nested infos must
		/// be an ADT, and its children are bound recursively slot by slot; any other class raises
		/// SArrayElementError with the class name.
		/// </summary>
		private static void AssignFldInfo(TField Src, ref TPutFieldInfo Dest)
		{
			Dest.Field = Src;
			Dest.FieldNo = Src.FieldNo;
			if (Dest.FieldInfos != null)
			{
				int I;
				if (!((object) Src is TADTField))
				{
					throw EDSWriter.CreateFmt(EDSWriter.EDSWriterFactory.db, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Vcl.Units.MidConst), "Elrevia.Vcl.MidConst:SArrayElementError"), new object[] {TField.ClassName((object) Elrevia.Delphi.Units.System.GetMetaClass((object) Src) as TField.BlobField)});
				}
				TADTField FLD = (TADTField)((object) Src);
				TPutFieldInfo[] FieldInfos = Dest.FieldInfos as TPutFieldInfo[];
				for (I = 0; I < ((TObjectField)FLD).FieldCount; I++)
				{
					AssignFldInfo(((TObjectField)FLD).Fields.get_Fields(I), ref FieldInfos[I]);
				} // for
			}
		}

		/// <summary>
		/// Sets Active on each detail entry whose state differs from ActiveState and records that
		/// state in Opened. Returns true if at least one detail changed, which WriteDataSet uses to
		/// decide whether to close them afterwards.
		/// </summary>
		private static bool OpenInfoDatasets(TPutFieldInfo[] Info, bool ActiveState)
		{
			int I;
			bool Result = false;
			int Count = Info != null ? Info.Length : 0;
			for (I = 0; I < Count; I++)
			{
				if (Info[I].IsDetail && Info[I].DataSet.Active != ActiveState)
				{
					Info[I].DataSet.Active = ActiveState;
					Info[I].Opened = ActiveState;
					Result = true;
				}
			} // for
			return Result;
		}

		/// <summary>
		/// A property is written only if it exists on the instance's class and is stored.
		/// </summary>
		private static void WriteProp(MarshalByRefObject Instance, [System.Runtime.InteropServices.InAttribute()] string PropName, StreamWriter Writer)
		{
			MemberInfo PInfo = Elrevia.Vcl.Units.TypInfo.GetPropInfo(Elrevia.Delphi.TObjectHelper.ClassInfo(Elrevia.Delphi.Units.System.GetMetaClass((object) Instance)), PropName);
			if (PInfo != null && Elrevia.Vcl.Units.TypInfo.IsStoredProp((object) Instance, PInfo))
			{
				Writer.WriteProperty(Instance, PInfo);
			}
		}

		/// <summary>
		/// The attribute bits are cut to 16 bits for the native column description, and a failing
		/// status is raised through Check.
		/// </summary>
		private static void AddFldDesc([System.Runtime.InteropServices.InAttribute()] TDataPacketWriter Self, [System.Runtime.InteropServices.InAttribute()] string FldName, int FldType, int Attributes)
		{
			TDSDataPacketFldDesc FldDesc = default(TDSDataPacketFldDesc);
			FldDesc.szFieldName = FldName;
			FldDesc.iFieldType = FldType;
			FldDesc.iAttributes = (ushort)Attributes;
			Self.Check(Self.DSWriter.AddColumnDesc(ref FldDesc));
		}

		/// <summary>
		/// Counts entries at every depth: an ADT with 2 children among 3 top entries gives 3 + 2 =
		/// 5.
		/// </summary>
		private static int CountFields(TPutFieldInfo[] Info)
		{
			int I;
			int Result = Info != null ? Info.Length : 0;
			int Count = Info != null ? Info.Length : 0;
			for (I = 0; I < Count; I++)
			{
				if (Info[I].FieldInfos != null)
				{
					Result += CountFields(Info[I].FieldInfos as TPutFieldInfo[]);
				}
			} // for
			return Result;
		}

		/// <summary>
		/// MINVALUE and MAXVALUE are written as a pair only when at least one bound is non-zero, or
		/// non-empty for FMTBcd, so a range of 0 to 0 is not written.
		/// </summary>
		private static void AddConstraintAttrs([System.Runtime.InteropServices.InAttribute()] TDataPacketWriter Self, TField AField)
		{
			switch (AField.DataType)
			{
				case TFieldType.ftSmallint:
				case TFieldType.ftInteger:
					if ((object) AField is TIntegerField)
					{
						if ((((object) AField as TIntegerField).MinValue != 0) || (((object) AField as TIntegerField).MaxValue != 0))
						{
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MINVALUE", OleVariantHelper.op_Implicit(((object) AField as TIntegerField).MinValue), false);
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MAXVALUE", OleVariantHelper.op_Implicit(((object) AField as TIntegerField).MaxValue), false);
						}
					}
					break;
				case TFieldType.ftFloat:
				case TFieldType.ftCurrency:
					if ((object) AField is TFloatField)
					{
						if ((((object) AField as TFloatField).MinValue != 0) || (((object) AField as TFloatField).MaxValue != 0))
						{
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MINVALUE", OleVariantHelper.op_Implicit(((object) AField as TFloatField).MinValue), false);
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MAXVALUE", OleVariantHelper.op_Implicit(((object) AField as TFloatField).MaxValue), false);
						}
					}
					break;
				case TFieldType.ftBCD:
					if ((object) AField is TBCDField)
					{
						if ((((object) AField as TBCDField).MinValue != ((Currency)0)) || (((object) AField as TBCDField).MaxValue != ((Currency)0)))
						{
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MINVALUE", OleVariantHelper.op_Implicit(((object) AField as TBCDField).MinValue), false);
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MAXVALUE", OleVariantHelper.op_Implicit(((object) AField as TBCDField).MaxValue), false);
						}
					}
					break;
				case TFieldType.ftFMTBcd:
					if ((object) AField is TFMTBCDField)
					{
						if (!String.IsNullOrEmpty(((TFMTBCDField)((object) AField)).MaxValue) || !String.IsNullOrEmpty(((TFMTBCDField)((object) AField)).MinValue))
						{
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MINVALUE", OleVariantHelper.op_Implicit((object) Elrevia.Vcl.Units.FMTBcd.VarFMTBcdCreate(((TFMTBCDField)((object) AField)).MinValue, (ushort)((TFMTBCDField)((object) AField)).Precision, (ushort)((TFMTBCDField)((object) AField)).Size)), false);
							Self.AddAttribute(TPcktAttrArea.fldAttrArea, "MAXVALUE", OleVariantHelper.op_Implicit((object) Elrevia.Vcl.Units.FMTBcd.VarFMTBcdCreate(((TFMTBCDField)((object) AField)).MaxValue, (ushort)((TFMTBCDField)((object) AField)).Precision, (ushort)((TFMTBCDField)((object) AField)).Size)), false);
						}
					}
					break;
			} // switch
		}

		/// <summary>
		/// Compiles one non-empty expression into an 8192-byte native buffer. The first 4 bytes
		/// hold the length that AddSQLExprAttr returns through Size, so the capacity passed in is
		/// 8188. The attribute name comes from TypeStr for the constraint type.
		/// </summary>
		private static void AddConstraintAttr([System.Runtime.InteropServices.InAttribute()] TDataPacketWriter Self, TExprParser ExprParser, [System.Runtime.InteropServices.InAttribute()] string ExprText, [System.Runtime.InteropServices.InAttribute()] string ExprErrMsg, [System.Runtime.InteropServices.InAttribute()] string FieldName, int FieldIndex, TConstraintType ConstraintType, bool Required)
		{
			unsafe {
				if (!String.IsNullOrEmpty(ExprText))
				{
					int Size = 8192;
					System.IntPtr Pkt = Marshal.AllocHGlobal(Size);
					try
					{
						Size = Size - 4;
						Elrevia.Vcl.Units.DBClient.AddSQLExprAttr(ExprParser, ExprText, ExprErrMsg, FieldName, FieldIndex, ConstraintType, Required, (Pkt + 4), ref Size);
						Marshal.WriteInt32(Pkt, Size);
						System.IntPtr P = Marshal.StringToHGlobalAnsi(ConstraintDescriptors.TypeStr[(int)ConstraintType]);
						try
						{
							Self.Check(Self.DSWriter.AddAttribute(TPcktAttrArea.pcktAttrArea, P, (uint)ConstraintDescriptors.Attr, (uint)(Size + 4), Pkt));
						}
						finally
						{
							Marshal.FreeHGlobal(P);
						}
					}
					finally
					{
						Marshal.FreeHGlobal(Pkt);
					}
				}
			} // unsafe
		}

		/// <summary>
		/// Returns an array holding one local field index per index field. Bit 16384 is ORed in for
		/// case-insensitive fields and bit 32768 for descending ones; a descending field with index
		/// 3 gives 32771. A single-field index also takes these bits from the index options.
		/// </summary>
		[return: OleVariant()]
		private static object GetIndex([System.Runtime.InteropServices.InAttribute()] TDataPacketWriter Self, [System.Runtime.InteropServices.InAttribute()] ref FieldMetadata CI, TIndexDef Index)
		{
			CI.FieldList.Clear();
			CI.CaseList.Clear();
			CI.DescList.Clear();
			CI.DataSet.GetFieldList(CI.FieldList, Index.Fields);
			CI.DataSet.GetFieldList(CI.CaseList, Index.CaseInsFields);
			CI.DataSet.GetFieldList(CI.DescList, Index.DescFields);
			int I;
			int FldIdx;
			object Result = OleVariantHelper.op_Implicit((object) Elrevia.Vcl.Units.Variants.VarArrayCreate(new int[] {0, CI.FieldList.Count - 1}, 3));
			for (I = 0; I < CI.FieldList.Count; I++)
			{
				FldIdx = Self.GetFieldIdx((CI.FieldList.get_Items(I) as TField).FieldName, CI.Info);
				if (CI.CaseList.IndexOf(CI.FieldList.get_Items(I)) != - 1 || I == 0 && CI.FieldList.Count == 1 && (Index.Options & TIndexOptions.ixCaseInsensitive) != 0)
					FldIdx = FldIdx | 16384;
				if (CI.DescList.IndexOf(CI.FieldList.get_Items(I)) != - 1 || I == 0 && CI.FieldList.Count == 1 && (Index.Options & TIndexOptions.ixDescending) != 0)
					FldIdx = FldIdx | 32768;
				OleVariantHelper.set_Items(Result, new int[] {I}, OleVariantHelper.op_Implicit(FldIdx));
			} // for
			return Result;
		}

		/// <summary>
		/// Rebinds Field and DataSet in place. Only ADT children are walked, in field order, and
		/// the existing FieldInfos layout is assumed.
		/// </summary>
		private static void RefreshFldInfo(TDataSet ADataSet, TField AField, ref TPutFieldInfo Info)
		{
			Info.Field = AField;
			if (AField == null)
			{
				Info.DataSet = ADataSet;
			}
			else
			{
				Info.DataSet = AField.DataSet;
				if (AField.DataType == TFieldType.ftADT)
				{
					int I;
					TADTField FLD = (TADTField)((object) AField);
					TPutFieldInfo[] FieldInfos = Info.FieldInfos as TPutFieldInfo[];
					for (I = 0; I < ((TObjectField)FLD).FieldCount; I++)
					{
						RefreshFldInfo(ADataSet, ((TObjectField)FLD).Fields.get_Fields(I), ref FieldInfos[I]);
					} // for
				}
			}
		}

		/// <summary>
		/// Fills one info record and advances both counters, which are 1-based. A detail dataset is
		/// opened if it was inactive, and Opened records this so that DoReset closes it. Its fields
		/// then form a new level through InitFieldInfos.
		/// </summary>
		private static void InitFldInfo([System.Runtime.InteropServices.InAttribute()] TDataPacketWriter Self, TDataSet ADataSet, TField AField, ref TPutFieldInfo Info, ref int GlobalIdx, ref int LocalIdx)
		{
			TPutFieldInfo[] Temp = default(TPutFieldInfo[]);
			Info.IsDetail = AField == null;
			Info.Field = AField;
			GlobalIdx = GlobalIdx + 1; //1-based
			Info.LocalFieldIndex = LocalIdx;
			LocalIdx = LocalIdx + 1; // 1-based
			if (AField == null)
			{
				Info.Opened = !ADataSet.Active;
				if (Info.Opened)
				{
					ADataSet.Open();
				}
				Info.DataSet = ADataSet;
				Info.FieldInfos = Self.InitFieldInfos(Info.DataSet, ref GlobalIdx);
			}
			else
			{
				Info.FieldNo = Info.Field.FieldNo;
				Info.Size = Info.Field.DataSize;
				Info.DataSet = Info.Field.DataSet;
				switch (Info.Field.DataType)
				{
					case TFieldType.ftString:
					case TFieldType.ftFixedChar:
					case TFieldType.ftGuid:
						// Sizes are adjusted for reading: strings lose one byte, wide strings take
						// twice the character Size, and VarBytes lose their 2-byte length prefix.
						Info.Size = Info.Size - 1;
						break;
					case TFieldType.ftWideString:
						Info.Size = AField.Size << 1;
						break;
					case TFieldType.ftVarBytes:
						Info.Size = Info.Size - 2;
						break;
					case TFieldType.ftADT:
						int I;
						TADTField FLD = (TADTField)((object) Info.Field);
						Temp = new TPutFieldInfo[((TObjectField)FLD).FieldCount];
						for (I = 0; I < ((TObjectField)FLD).FieldCount; I++)
						{
							InitFldInfo(Self, ADataSet, ((TObjectField)FLD).Fields.get_Fields(I), ref Temp[I], ref GlobalIdx, ref LocalIdx);
						} // for
						Info.FieldInfos = Temp;
						break;
					case TFieldType.ftArray:
						TArrayField ArrayFld = (TArrayField)((object) Info.Field);
						Temp = new TPutFieldInfo[1];
						int PrevLocalIdx = LocalIdx;
						InitFldInfo(Self, ADataSet, ((TObjectField)ArrayFld).Fields.get_Fields(0), ref Temp[0], ref GlobalIdx, ref LocalIdx);
						Info.FieldInfos = Temp;
						// One template entry stands for every element, so local indices are
						// reserved for the rest. With PrevLocalIdx 5, one consumed index and 3
						// elements, LocalIdx becomes 6 + 2 * 1 = 8, leaving 5 to 7 to the array.
						LocalIdx = LocalIdx + (((TObjectField)ArrayFld).FieldCount - 1) * (LocalIdx - PrevLocalIdx);
						break;
					case TFieldType.ftReference:
					case TFieldType.ftDataSet:
						int J;
						TDataSet NestedDataSet = ((TDataSetField)((object) Info.Field)).NestedDataSet;
						// Nested dataset fields restart local numbering at 1, with PrevLocalIdx
						// used as the counter, while GlobalIdx keeps counting across levels.
						PrevLocalIdx = 1;
						Temp = new TPutFieldInfo[NestedDataSet.FieldCount];
						for (J = 0; J < NestedDataSet.FieldCount; J++)
						{
							InitFldInfo(Self, ((TDataSetField)((object) Info.Field)).NestedDataSet, NestedDataSet.Fields.get_Fields(J), ref Temp[J], ref GlobalIdx, ref PrevLocalIdx);
						} // for
						Info.FieldInfos = Temp;
						break;
				} // switch
			}
		}

		/// <summary>
		/// When no info tree exists or metadata is requested, creates a new writer, rebuilds the
		/// tree and writes the metadata. The writer is reset whenever metadata was not requested.
		/// </summary>
		private static void SetupSequence(TDataPacketWriter Self, TDataSet DataSet)
		{
			int I;
			int FieldsIndex = 1;
			System.IntPtr SyncInfo = default(System.IntPtr);
			if (Self.FPutFieldInfo == null || (Self.PacketOptions & TGetRecordOptions.grMetaData) != 0)
			{
				IDSWriter DSWriterRef;
				object DSWriterObj;
				Guid WriterClassId = new Guid(Elrevia.Vcl.Units.DSIntf.CLSID_DSWriter);
				Elrevia.Vcl.Units.DSIntf.CreateDbClientObject(WriterClassId, new Guid("9E8D2FA6-591C-11D0-BF52-0020AF32BD64"), out DSWriterObj);
				DSWriterRef = DSWriterObj as IDSWriter;
				Self.SetDSWriter(DSWriterRef);
				if (Self.FPutFieldInfo != null)
				{
					Self.FreeInfoRecords(ref Self.FPutFieldInfo);
					Self.FPutFieldInfo = null ;
				}
				Self.FPutFieldInfo = Self.InitFieldInfos(DataSet, ref FieldsIndex);
				// The first value given to Init_Sequential depends only on poFetchBlobsOnDemand,
				// and the field count is FieldsIndex - 1, one less than the final counter. Three
				// info records leave FieldsIndex at 4 and pass 3.
				if ((Self.Options & TProviderOptions.poFetchBlobsOnDemand) != 0)
					I = 3;
				else
					I = 1;
				// The UTF-8 XML option is checked before the plain XML option, so it wins when
				// both are set.
				if ((Self.PacketOptions & TGetRecordOptions.grXMLUTF8) != 0)
				{
					Self.DSWriter.SetXMLMode(0x0D);
				}
				else if ((Self.PacketOptions & TGetRecordOptions.grXML) != 0)
				{
					Self.DSWriter.SetXMLMode(0x05);
				}
				else
				{
					Self.DSWriter.SetXMLMode(0x00);
				}
				Self.Check(Self.DSWriter.Init_Sequential((uint)I, (ushort)(FieldsIndex - 1)));
				Self.WriteMetaData(DataSet, Self.FPutFieldInfo as TPutFieldInfo[], false);
				// Without the metadata option, the packet built so far is fetched and freed, so it
				// is not returned to the caller.
				if ((Self.PacketOptions & TGetRecordOptions.grMetaData) == 0)
				{
					Self.DSWriter.GetDataPacket(ref SyncInfo);
					Elrevia.Vcl.Units.DSIntf.FreeDataPacket(ref SyncInfo);
					SyncInfo = System.IntPtr.Zero;
				}
			}
			if ((Self.PacketOptions & TGetRecordOptions.grMetaData) == 0)
			{
				Self.Check(Self.DSWriter.Reset());
			}
		}

		/// <summary>
		/// Only detail entries are closed here. Their nested levels are visited only when the
		/// detail was open or had been opened.
		/// </summary>
		private static void DoReset([System.Runtime.InteropServices.InAttribute()] TPutFieldInfo[] Info)
		{
			int I;
			int Count = Info != null ? Info.Length : 0;
			for (I = 0; I < Count; I++)
			{
				if (Info[I].IsDetail)
				{
					if (Info[I].Opened || Info[I].DataSet.Active)
					{
						Info[I].DataSet.Close();
						Info[I].Opened = false;
						DoReset(Info[I].FieldInfos as TPutFieldInfo[]);
					}
				}
			} // for
		}
	}
}
