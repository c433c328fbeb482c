/*
 * Runs a select statement as a dataset and keeps a generic parameter list in step with the
 * statement's prepared input parameters. CreateParams rebuilds the shared FPSParams list from
 * Params, choosing a field type from each server type code and scale. PSGetParams returns that
 * list, and PSSetParams writes an incoming list into Params by name and then copies it into
 * FPSParams. InternalOpen replays a non-null FPSParams into Params through ff once the connection
 * and transaction are active, so values stored by PSSetParams reach the statement on the next
 * open. The remaining members drive the inherited prepare and execute paths or forward the
 * inherited SQL, buffering and event members, and the event accessors are synchronized on the
 * instance.
 */
namespace Elrevia.Vcl
{
	/// <summary>
	/// The unit name given here is the same unit whose type initializer the static constructor
	/// runs.
	/// </summary>
	[global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.IBCustomDataSet")]
	public class TIBDataSet : global::Elrevia.Vcl.TIBCustomDataSet
	{

		/// <summary>
		/// Returns the inherited InternalPrepared flag unchanged; the Prepared property is the
		/// public view of it.
		/// </summary>
		internal bool GetPrepared()
		{
			bool Result = default(bool);
			Result = InternalPrepared;
			return Result;
		}

		/// <summary>
		/// Parameter list shared by CreateParams, PSGetParams, PSSetParams and InternalOpen. It
		/// stays null until the first CreateParams call, is owned by this dataset and is released
		/// in Destroy. While it is non-null, its values are written into Params on every open.
		/// </summary>
		internal global::Elrevia.Vcl.TParams FPSParams;

		/// <summary>
		/// Rebuilds FPSParams with one input entry for each prepared statement parameter. Each
		/// entry's field type comes from the server type code and scale, and its current value is
		/// copied across unless the type is a blob.
		/// </summary>
		internal void CreateParams()
		{
			// The list is created once, with this dataset as owner, and reused afterwards, so a
			// caller holding the list from PSGetParams sees it refilled rather than replaced.
			if (FPSParams == null)
			{
				FPSParams = new global::Elrevia.Vcl.TParams(this);
			}
			// The list is cleared on every call, so a blank select text leaves FPSParams empty
			// rather than holding entries from an earlier statement.
			FPSParams.Clear();
			// FieldType is declared outside the loop, so a parameter whose SQLType matches no case
			// below keeps the field type of the parameter before it, or ftUnknown if it is the
			// first.
			global::Elrevia.Vcl.TFieldType FieldType = global::Elrevia.Vcl.TFieldType.ftUnknown;
			// Parameters are mirrored only when the select text still has content after trimming
			// whitespace.
			if (!global::System.String.IsNullOrEmpty(global::Elrevia.Vcl.Units.SysUtils.Trim(SelectSQL.Text)))
			{
				{
					int I = 0;
					// Last is Count - 1, so with no parameters the guard below skips the do-while,
					// which would otherwise run once for index 0.
					int Last = Params.Count - 1;
					if (Last >= I)
					{
						do
						{
							global::Elrevia.Vcl.TParam P = default(global::Elrevia.Vcl.TParam);
							switch (Params[I].SQLType)
							{
								case Elrevia.Vcl.Units.IBHeader.SQL_VARYING:
								{
									// Variable-length text with a declared length under 1024 maps
									// to ftString, and a longer one is treated as a blob, so it
									// gets no value copied. For example, a length of 1000 gives
									// ftString and 2000 gives ftBlob.
									if (Params[I].SqlVar.SqlLen < 1024)
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftString;
									}
									else
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftBlob;
									}
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_TEXT:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftString;
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_SHORT:
								{
									// A scale of zero means a plain small integer; any other scale
									// means a scaled decimal, which is held as ftBCD.
									if (Params[I].SqlVar.SqlScale == 0)
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftSmallint;
									}
									else
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftBCD;
									}
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_LONG:
								{
									// Scale 0 gives ftInteger. A non-zero scale of -4 or above
									// gives ftBCD. A smaller scale depends on the database
									// dialect: dialect 1 gives ftFloat and any other dialect gives
									// ftFMTBcd. For example, scale -2 gives ftBCD, and scale -6
									// gives ftFloat under dialect 1 and ftFMTBcd otherwise.
									if (Params[I].SqlVar.SqlScale == 0)
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftInteger;
									}
									else
									{
										if (Params[I].SqlVar.SqlScale >= -4)
										{
											FieldType = global::Elrevia.Vcl.TFieldType.ftBCD;
										}
										else
										{
											if (Database.SQLDialect == 1)
											{
												FieldType = global::Elrevia.Vcl.TFieldType.ftFloat;
											}
											else
											{
												FieldType = global::Elrevia.Vcl.TFieldType.ftFMTBcd;
											}
										}
									}
									break;
								}

								// The single-precision and D_FLOAT codes share ftFloat, and
								// SQL_DOUBLE below maps to the same type.
								case Elrevia.Vcl.Units.IBHeader.SQL_FLOAT:
								case Elrevia.Vcl.Units.IBHeader.SQL_D_FLOAT:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftFloat;
									break;
								}

								// Blob, array and quad codes all become ftBlob, which also stops
								// the value copy after the switch.
								case Elrevia.Vcl.Units.IBHeader.SQL_BLOB:
								case Elrevia.Vcl.Units.IBHeader.SQL_ARRAY:
								case Elrevia.Vcl.Units.IBHeader.SQL_QUAD:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftBlob;
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_DOUBLE:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftFloat;
									break;
								}

								// The time, date and timestamp codes map one-to-one onto ftTime,
								// ftDate and ftDateTime, and none of them depends on scale.
								case Elrevia.Vcl.Units.IBHeader.SQL_TYPE_TIME:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftTime;
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_TYPE_DATE:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftDate;
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_TIMESTAMP:
								{
									FieldType = global::Elrevia.Vcl.TFieldType.ftDateTime;
									break;
								}

								case Elrevia.Vcl.Units.IBHeader.SQL_INT64:
								{
									// Unlike SQL_LONG, a 64-bit value with a scale below -4 maps
									// to ftFMTBcd without checking the dialect. For example, scale
									// 0 gives ftLargeint, -3 gives ftBCD and -8 gives ftFMTBcd.
									if (Params[I].SqlVar.SqlScale == 0)
									{
										FieldType = global::Elrevia.Vcl.TFieldType.ftLargeint;
									}
									else
									{
										if (Params[I].SqlVar.SqlScale >= -4)
										{
											FieldType = global::Elrevia.Vcl.TFieldType.ftBCD;
										}
										else
										{
											FieldType = global::Elrevia.Vcl.TFieldType.ftFMTBcd;
										}
									}
									break;
								}
							}
							// Each name is trimmed before its entry is created, and every entry is
							// an input parameter. PSSetParams and ff later look Params up by the
							// names held in the list they are given.
							P = FPSParams.CreateParam(FieldType, global::Elrevia.Vcl.Units.SysUtils.Trim(Params[I].Name), global::Elrevia.Vcl.TParamType.ptInput);
							// Blob-typed entries keep no value, so PSGetParams reports only their
							// name and type.
							if (FieldType != global::Elrevia.Vcl.TFieldType.ftBlob)
							{
								P.Value = Params[I].Value;
							}
							I = I+1;
						} while (!(I > Last));
					}
				}
			}
		}


		/// <summary>
		/// FPSParams is rebuilt from the current Params on every call and the same instance is
		/// returned, so a reference kept by the caller changes on the next call.
		/// </summary>
		protected internal override global::Elrevia.Vcl.TParams PSGetParams()
		{
			global::Elrevia.Vcl.TParams _result = default(global::Elrevia.Vcl.TParams);
			CreateParams();
			_result = FPSParams;
			return _result;
		}


		/// <summary>
		/// Writes an incoming parameter list into the prepared statement by name, converting each
		/// entry according to its DataType, and then copies the list into FPSParams so the next
		/// open replays it.
		/// </summary>
		protected internal override void PSSetParams(global::Elrevia.Vcl.TParams AParams)
		{
			// CreateParams runs first so that FPSParams exists before the Assign at the end; its
			// rebuilt contents are then replaced by that Assign.
			CreateParams();
			{
				int I = 0;
				int Last = AParams.Count - 1;
				if (Last >= I)
				{
					do
					{
						// Entries are looked up by name, so AParams may list them in any order,
						// but its names must match names in Params.
						global::Elrevia.Vcl.TIBXSQLVAR param = Params.ByName(AParams.get_Items(I).Name);
						// A null entry only sets the null flag and no typed setter runs, so its
						// DataType does not matter.
						if (AParams.get_Items(I).IsNull)
						{
							param.IsNull = true;
						}
						else
						{
							param.IsNull = false;
							switch (AParams.get_Items(I).DataType)
							{
								case Elrevia.Vcl.TFieldType.ftString:
								case Elrevia.Vcl.TFieldType.ftFixedChar:
								{
									param.AsString = AParams.get_Items(I).AsString;
									break;
								}

								// ftBoolean and ftWord share the small-integer path: the value is
								// read through AsSmallInt and narrowed to short before it is
								// stored.
								case Elrevia.Vcl.TFieldType.ftSmallint:
								case Elrevia.Vcl.TFieldType.ftBoolean:
								case Elrevia.Vcl.TFieldType.ftWord:
								{
									param.AsShort = (short)AParams.get_Items(I).AsSmallInt;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftInteger:
								{
									param.AsLong = AParams.get_Items(I).AsInteger;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftFloat:
								{
									param.AsDouble = AParams.get_Items(I).AsFloat;
									break;
								}

								// ftCurrency and ftBCD both go through AsCurrency, so a BCD value
								// is carried at currency precision here, while ftFMTBcd has its
								// own path further down.
								case Elrevia.Vcl.TFieldType.ftCurrency:
								case Elrevia.Vcl.TFieldType.ftBCD:
								{
									param.AsCurrency = AParams.get_Items(I).AsCurrency;
									break;
								}

								// The three date and time kinds all read AsDateTime and differ
								// only in which setter on the statement parameter receives the
								// value.
								case Elrevia.Vcl.TFieldType.ftDate:
								{
									param.AsDate = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftTime:
								{
									param.AsTime = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftDateTime:
								{
									param.AsDateTime = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftBytes:
								{
									// The value is copied into an unmanaged block sized by
									// GetDataSize and the pointer is handed to the parameter
									// setter. The finally block frees the block even if GetData or
									// the setter throws.
									global::System.IntPtr Buffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(AParams.get_Items(I).GetDataSize());
									try
									{
										AParams.get_Items(I).GetData(Buffer);
										param.AsIntPtr = Buffer;
									}
									finally
									{
										global::System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
									}
									break;
								}

								// Blob and memo values are passed as strings through AsString, the
								// same way as text.
								case Elrevia.Vcl.TFieldType.ftBlob:
								case Elrevia.Vcl.TFieldType.ftMemo:
								{
									param.AsString = AParams.get_Items(I).AsString;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftLargeint:
								{
									// The large-integer value is read from Value and converted
									// with Convert.ToInt64, which accepts any convertible numeric
									// or string value held there.
									param.AsInt64 = global::System.Convert.ToInt64(AParams.get_Items(I).Value);
									break;
								}

								case Elrevia.Vcl.TFieldType.ftFMTBcd:
								{
									param.AsBcd = AParams.get_Items(I).AsFMTBCD;
									break;
								}

								default:
								{
									// Any other data type is reported through IBError as an
									// invalid data conversion. Entries handled before this one
									// have already been written to Params by then.
									global::Elrevia.Vcl.Units.IB.IBError(global::Elrevia.Vcl.TIBClientError.ibxeInvalidDataConversion, new global::System.Object[]{null});
									break;
								}
							}
						}
						I = I+1;
					} while (!(I > Last));
				}
			}

			// Assign copies AParams into FPSParams after the statement parameters are set, so
			// FPSParams then holds the caller's values for InternalOpen to replay.
			FPSParams.Assign(AParams);
		}


		/// <summary>
		/// A null or empty command text is ignored and the current select text stays; any other
		/// text replaces it.
		/// </summary>
		protected internal override void PSSetCommandText(string CommandText)
		{
			if (!global::System.String.IsNullOrEmpty(CommandText))
			{
				SelectSQL.Text = CommandText;
			}
		}


		/// <summary>
		/// Changing the flag on an open dataset closes and reopens it, so the records are fetched
		/// again under the new setting. Setting the same value, or changing it while closed, only
		/// calls the base setter.
		/// </summary>
		protected internal override void SetFiltered(bool Value)
		{
			if (Filtered != Value)
			{
				// The base setter runs before the reopen so that Open sees the new flag value.
				base.SetFiltered(Value);
				if (Active)
				{
					Close();
					Open();
				}
			}
			else
			{
				base.SetFiltered(Value);
			}
		}


		/// <summary>
		/// Forces the type initializer of the unit type to run before any member of this class is
		/// used, so whatever that unit sets up is in place first.
		/// </summary>
		static TIBDataSet()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.IBCustomDataSet).TypeHandle);
		}


		/// <summary>
		/// Passes the owner to the base constructor; FPSParams stays null until CreateParams first
		/// runs.
		/// </summary>
		public TIBDataSet(global::System.ComponentModel.Component AOwner)
		: base(AOwner)
		{
		}


		/// <summary>
		/// Order matters here. The connection and transaction are activated before any parameter is
		/// written, then FPSParams is replayed into Params if present, then
		/// InternalSetParamsFromCursor runs, and only then does the base class open.
		/// </summary>
		protected internal override void InternalOpen()
		{
			ActivateConnection();
			ActivateTransaction();
			// FPSParams is null until PSGetParams or PSSetParams has run, so a dataset opened
			// without either one skips the replay.
			if (FPSParams != null)
			{
				TIBDataSet.ff(this, FPSParams);
			}
			InternalSetParamsFromCursor();
			base.InternalOpen();
		}


		/// <summary>
		/// Writes each entry of AParams into the statement parameter of the same name, using the
		/// same per-type conversion as PSSetParams, but it neither rebuilds nor assigns FPSParams.
		/// The method is static and takes the dataset to write into as Self.
		/// </summary>
		private static void ff(global::Elrevia.Vcl.TIBDataSet Self, global::Elrevia.Vcl.TParams AParams)
		{
			{
				int I = 0;
				int Last = AParams.Count - 1;
				if (Last >= I)
				{
					do
					{
						// The lookup goes through Self.Params, the parameter area of the dataset
						// being opened, so every name in AParams must exist there.
						global::Elrevia.Vcl.TIBXSQLVAR param = Self.Params.ByName(AParams.get_Items(I).Name);
						if (AParams.get_Items(I).IsNull)
						{
							// As in PSSetParams, a null entry only sets the flag and skips the
							// typed conversion.
							param.IsNull = true;
						}
						else
						{
							param.IsNull = false;
							switch (AParams.get_Items(I).DataType)
							{
								case Elrevia.Vcl.TFieldType.ftString:
								case Elrevia.Vcl.TFieldType.ftFixedChar:
								{
									param.AsString = AParams.get_Items(I).AsString;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftSmallint:
								case Elrevia.Vcl.TFieldType.ftBoolean:
								case Elrevia.Vcl.TFieldType.ftWord:
								{
									// The value is narrowed to short here as well, so ftBoolean
									// and ftWord values read through AsSmallInt end up in the
									// short setter.
									param.AsShort = (short)AParams.get_Items(I).AsSmallInt;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftInteger:
								{
									param.AsLong = AParams.get_Items(I).AsInteger;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftFloat:
								{
									param.AsDouble = AParams.get_Items(I).AsFloat;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftCurrency:
								case Elrevia.Vcl.TFieldType.ftBCD:
								{
									param.AsCurrency = AParams.get_Items(I).AsCurrency;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftDate:
								{
									param.AsDate = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftTime:
								{
									param.AsTime = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftDateTime:
								{
									param.AsDateTime = AParams.get_Items(I).AsDateTime;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftBytes:
								{
									// The unmanaged buffer lives only for the setter call and is
									// released in finally whether or not GetData or the setter
									// throws.
									global::System.IntPtr Buffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(AParams.get_Items(I).GetDataSize());
									try
									{
										AParams.get_Items(I).GetData(Buffer);
										param.AsIntPtr = Buffer;
									}
									finally
									{
										global::System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
									}
									break;
								}

								case Elrevia.Vcl.TFieldType.ftBlob:
								case Elrevia.Vcl.TFieldType.ftMemo:
								{
									param.AsString = AParams.get_Items(I).AsString;
									break;
								}

								case Elrevia.Vcl.TFieldType.ftLargeint:
								{
									// Convert.ToInt64 is applied to the raw Value, as in
									// PSSetParams, rather than to a typed accessor.
									param.AsInt64 = global::System.Convert.ToInt64(AParams.get_Items(I).Value);
									break;
								}

								case Elrevia.Vcl.TFieldType.ftFMTBcd:
								{
									param.AsBcd = AParams.get_Items(I).AsFMTBCD;
									break;
								}

								default:
								{
									// An unsupported data type is reported through IBError with
									// the same invalid-conversion code that PSSetParams uses.
									global::Elrevia.Vcl.Units.IB.IBError(global::Elrevia.Vcl.TIBClientError.ibxeInvalidDataConversion, new global::System.Object[]{null});
									break;
								}
							}
						}
						I = I+1;
					} while (!(I > Last));
				}
			}
		}


		/// <summary>
		/// Prepares the statement through the base class; ParamByName also does this on demand when
		/// the statement is not yet prepared.
		/// </summary>
		public void Prepare()
		{
			InternalPrepare();
		}


		/// <summary>
		/// Releases the prepared state through the base class, after which Prepared reports
		/// whatever InternalPrepared then holds.
		/// </summary>
		public void UnPrepare()
		{
			InternalUnPrepare();
		}


		public void BatchInput(global::Elrevia.Vcl.TIBBatchInput InputObject)
		{
			// Hands the input object to the base batch routine without checking it first.
			InternalBatchInput(InputObject);
		}


		public void BatchOutput(global::Elrevia.Vcl.TIBBatchOutput OutputObject)
		{
			// Hands the output object to the base batch routine without checking it first.
			InternalBatchOutput(OutputObject);
		}


		/// <summary>
		/// Runs the statement through the base execute path and then copies the row count from
		/// FQSelect into FRowsAffected; if the execute throws, FRowsAffected keeps its previous
		/// value.
		/// </summary>
		public void ExecSQL()
		{
			InternalExecQuery();
			FRowsAffected = FQSelect.RowsAffected;
		}


		public override void Destroy()
		{
			// Disposed_ makes repeated calls do nothing. The first call frees FPSParams, runs the
			// base destructor, and only then marks the instance as disposed.
			if (!Disposed_)
			{
				// FreeAndNil takes an object by reference, so the typed field goes through an
				// object local and is cast back afterwards.
				global::System.Object Temp = FPSParams;
				global::Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FPSParams = Temp as Elrevia.Vcl.TParams;
				base.Destroy();
				Disposed_ = true;
			}
		}


		/// <summary>
		/// Prepares the statement on demand when FInternalPrepared is false, then hands the name
		/// lookup to FQSelect and returns its result.
		/// </summary>
		public global::Elrevia.Vcl.TIBXSQLVAR ParamByName(string Idx)
		{
			global::Elrevia.Vcl.TIBXSQLVAR _result = default(global::Elrevia.Vcl.TIBXSQLVAR);
			if (!FInternalPrepared)
			{
				InternalPrepare();
			}
			_result = FQSelect.ParamByName(Idx);
			return _result;
		}


		/// <summary>
		/// Re-declared as read-only and hidden from the property browser. It returns the base
		/// parameter area that CreateParams reads and that PSSetParams and ff write.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public new global::Elrevia.Vcl.TIBXSQLDA Params
		{
			get
			{
				global::Elrevia.Vcl.TIBXSQLDA _result = default(global::Elrevia.Vcl.TIBXSQLDA);
				_result = base.Params;
				return _result;
			}
		}


		/// <summary>
		/// Hidden read-only view of GetPrepared, and so of the inherited InternalPrepared flag.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool Prepared
		{
			get
			{
				bool _result = default(bool);
				_result = GetPrepared();
				return _result;
			}
		}


		/// <summary>
		/// Hidden read-only passthrough to the base statement type.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public new global::Elrevia.Vcl.TIBSQLTypes StatementType
		{
			get
			{
				global::Elrevia.Vcl.TIBSQLTypes _result = default(global::Elrevia.Vcl.TIBSQLTypes);
				_result = base.StatementType;
				return _result;
			}
		}


		/// <summary>
		/// Hidden read-only passthrough to the base select statement handle.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public new global::System.IntPtr SelectStmtHandle
		{
			get
			{
				global::System.IntPtr _result = default(global::System.IntPtr);
				_result = base.SelectStmtHandle;
				return _result;
			}
		}


		/// <summary>
		/// Hidden read-only passthrough to the base live mode set.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public new global::Elrevia.Vcl.TLiveModes LiveMode
		{
			get
			{
				global::Elrevia.Vcl.TLiveModes _result = default(global::Elrevia.Vcl.TLiveModes);
				_result = base.LiveMode;
				return _result;
			}
		}


		/// <summary>
		/// Re-declared so it appears in the property browser with a default of 1000; both accessors
		/// forward to the base property.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(1000)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new int BufferChunks
		{
			get
			{
				int _result = default(int);
				_result = base.BufferChunks;
				return _result;
			}
			set
			{
				base.BufferChunks = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base cached-updates flag.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new bool CachedUpdates
		{
			get
			{
				bool _result = default(bool);
				_result = base.CachedUpdates;
				return _result;
			}
			set
			{
				base.CachedUpdates = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base delete statement text.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TStrings DeleteSQL
		{
			get
			{
				global::Elrevia.Vcl.TStrings _result = default(global::Elrevia.Vcl.TStrings);
				_result = base.DeleteSQL;
				return _result;
			}
			set
			{
				base.DeleteSQL = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base insert statement text.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TStrings InsertSQL
		{
			get
			{
				global::Elrevia.Vcl.TStrings _result = default(global::Elrevia.Vcl.TStrings);
				_result = base.InsertSQL;
				return _result;
			}
			set
			{
				base.InsertSQL = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base refresh statement text.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TStrings RefreshSQL
		{
			get
			{
				global::Elrevia.Vcl.TStrings _result = default(global::Elrevia.Vcl.TStrings);
				_result = base.RefreshSQL;
				return _result;
			}
			set
			{
				base.RefreshSQL = value;
			}
		}


		/// <summary>
		/// The select text that CreateParams checks before mirroring parameters and that
		/// PSSetCommandText replaces; both accessors forward to the base.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TStrings SelectSQL
		{
			get
			{
				global::Elrevia.Vcl.TStrings _result = default(global::Elrevia.Vcl.TStrings);
				_result = base.SelectSQL;
				return _result;
			}
			set
			{
				base.SelectSQL = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base modify statement text.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TStrings ModifySQL
		{
			get
			{
				global::Elrevia.Vcl.TStrings _result = default(global::Elrevia.Vcl.TStrings);
				_result = base.ModifySQL;
				return _result;
			}
			set
			{
				base.ModifySQL = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base parameter-check flag.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		[global::System.ComponentModel.DefaultValueAttribute((short)(-1))]
		public new bool ParamCheck
		{
			get
			{
				bool _result = default(bool);
				_result = base.ParamCheck;
				return _result;
			}
			set
			{
				base.ParamCheck = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base one-way cursor flag.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		public new bool UniDirectional
		{
			get
			{
				bool _result = default(bool);
				_result = base.UniDirectional;
				return _result;
			}
			set
			{
				base.UniDirectional = value;
			}
		}


		/// <summary>
		/// Forwards to the base property; the reopen on a change is handled in the SetFiltered
		/// override above.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new bool Filtered
		{
			get
			{
				bool _result = default(bool);
				_result = base.Filtered;
				return _result;
			}
			set
			{
				base.Filtered = value;
			}
		}


		/// <summary>
		/// Published passthrough to the base generator field setting.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TIBGeneratorField GeneratorField
		{
			get
			{
				global::Elrevia.Vcl.TIBGeneratorField _result = default(global::Elrevia.Vcl.TIBGeneratorField);
				_result = base.GeneratorField;
				return _result;
			}
			set
			{
				base.GeneratorField = value;
			}
		}


		/// <summary>
		/// Each event's get and set methods are marked Synchronized, so every call locks on this
		/// instance, and they only forward to the base accessor of the same name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_BeforeDatabaseDisconnect()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_BeforeDatabaseDisconnect();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeDatabaseDisconnect(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_BeforeDatabaseDisconnect(Value);
		}


		/// <summary>
		/// The add and remove accessors also lock on the instance and combine handlers on the base
		/// event, so subscribing here or through the base class reaches the same base event.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent BeforeDatabaseDisconnect
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeDatabaseDisconnect += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeDatabaseDisconnect -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_AfterDatabaseDisconnect()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_AfterDatabaseDisconnect();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterDatabaseDisconnect(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_AfterDatabaseDisconnect(Value);
		}


		/// <summary>
		/// Same forwarding pattern for the event after a database disconnect, with add and remove
		/// going to the base event.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent AfterDatabaseDisconnect
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterDatabaseDisconnect += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterDatabaseDisconnect -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_DatabaseFree()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_DatabaseFree();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_DatabaseFree(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_DatabaseFree(Value);
		}


		/// <summary>
		/// Same forwarding pattern for the database-free notification.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent DatabaseFree
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.DatabaseFree += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.DatabaseFree -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_BeforeTransactionEnd()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_BeforeTransactionEnd();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeTransactionEnd(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_BeforeTransactionEnd(Value);
		}


		/// <summary>
		/// Same forwarding pattern for the event before a transaction ends.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent BeforeTransactionEnd
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeTransactionEnd += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeTransactionEnd -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_AfterTransactionEnd()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_AfterTransactionEnd();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterTransactionEnd(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_AfterTransactionEnd(Value);
		}


		/// <summary>
		/// Same forwarding pattern for the event after a transaction ends.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent AfterTransactionEnd
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterTransactionEnd += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterTransactionEnd -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TNotifyEvent get_TransactionFree()
		{
			global::Elrevia.Vcl.TNotifyEvent _result = default(global::Elrevia.Vcl.TNotifyEvent);
			_result = base.get_TransactionFree();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_TransactionFree(global::Elrevia.Vcl.TNotifyEvent Value)
		{
			base.set_TransactionFree(Value);
		}


		/// <summary>
		/// Same forwarding pattern for the transaction-free notification.
		/// </summary>
		public new event global::Elrevia.Vcl.TNotifyEvent TransactionFree
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.TransactionFree += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.TransactionFree -= value;
			}
		}


		/// <summary>
		/// Published passthrough to the base update object.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TIBDataSetUpdateObject UpdateObject
		{
			get
			{
				global::Elrevia.Vcl.TIBDataSetUpdateObject _result = default(global::Elrevia.Vcl.TIBDataSetUpdateObject);
				_result = base.UpdateObject;
				return _result;
			}
			set
			{
				base.UpdateObject = value;
			}
		}


		/// <summary>
		/// Forwards to the base Active property; SetFiltered reads this value to decide whether to
		/// close and reopen.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute((short)0)]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new bool Active
		{
			get
			{
				bool _result = default(bool);
				_result = base.Active;
				return _result;
			}
			set
			{
				base.Active = value;
			}
		}


		[global::System.ComponentModel.DefaultValueAttribute((short)(-1))]
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new bool AutoCalcFields
		{
			get
			{
				bool _result = default(bool);
				_result = base.AutoCalcFields;
				return _result;
			}
			set
			{
				base.AutoCalcFields = value;
			}
		}


		/// <summary>
		/// Unlike the other passthroughs, this property goes through GetDataSource and
		/// SetDataSource rather than a base property.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(true)]
		public new global::Elrevia.Vcl.TDataSource DataSource
		{
			get
			{
				global::Elrevia.Vcl.TDataSource _result = default(global::Elrevia.Vcl.TDataSource);
				_result = GetDataSource();
				return _result;
			}
			set
			{
				SetDataSource(value);
			}
		}


		/// <summary>
		/// The dataset notification events from here on follow the same synchronized get, set, add
		/// and remove forwarding as the connection events above.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterCancel()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterCancel();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterCancel(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterCancel(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterCancel
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterCancel += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterCancel -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterClose()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterClose();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterClose(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterClose(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterClose
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterClose += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterClose -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterDelete()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterDelete();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterDelete(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterDelete(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterDelete
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterDelete += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterDelete -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterEdit()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterEdit();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterEdit(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterEdit(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterEdit
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterEdit += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterEdit -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterInsert()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterInsert();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterInsert(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterInsert(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterInsert
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterInsert += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterInsert -= value;
			}
		}


		/// <summary>
		/// AfterOpen handlers are attached to the base event, which InternalOpen does not raise
		/// itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterOpen()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterOpen();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterOpen(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterOpen(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterOpen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterOpen += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterOpen -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterPost()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterPost();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterPost(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterPost(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterPost
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterPost += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterPost -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_AfterScroll()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_AfterScroll();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_AfterScroll(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_AfterScroll(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent AfterScroll
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.AfterScroll += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterScroll -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeCancel()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeCancel();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeCancel(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeCancel(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeCancel
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeCancel += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeCancel -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeClose()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeClose();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeClose(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeClose(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeClose
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeClose += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeClose -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeDelete()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeDelete();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeDelete(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeDelete(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeDelete
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeDelete += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeDelete -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeEdit()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeEdit();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeEdit(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeEdit(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeEdit
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeEdit += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeEdit -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeInsert()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeInsert();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeInsert(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeInsert(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeInsert
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeInsert += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeInsert -= value;
			}
		}


		/// <summary>
		/// BeforeOpen handlers are likewise kept on the base event; this class only forwards them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeOpen()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeOpen();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeOpen(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeOpen(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeOpen
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeOpen += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeOpen -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforePost()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforePost();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforePost(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforePost(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforePost
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforePost += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforePost -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_BeforeScroll()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_BeforeScroll();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_BeforeScroll(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_BeforeScroll(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent BeforeScroll
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeScroll += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeScroll -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_OnCalcFields()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_OnCalcFields();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCalcFields(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_OnCalcFields(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent OnCalcFields
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnCalcFields += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCalcFields -= value;
			}
		}


		/// <summary>
		/// Error events use the error-event delegate type but forward to the base in the same way
		/// as the notification events.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetErrorEvent get_OnDeleteError()
		{
			global::Elrevia.Vcl.TDataSetErrorEvent _result = default(global::Elrevia.Vcl.TDataSetErrorEvent);
			_result = base.get_OnDeleteError();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDeleteError(global::Elrevia.Vcl.TDataSetErrorEvent Value)
		{
			base.set_OnDeleteError(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetErrorEvent OnDeleteError
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnDeleteError += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDeleteError -= value;
			}
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetErrorEvent get_OnEditError()
		{
			global::Elrevia.Vcl.TDataSetErrorEvent _result = default(global::Elrevia.Vcl.TDataSetErrorEvent);
			_result = base.get_OnEditError();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEditError(global::Elrevia.Vcl.TDataSetErrorEvent Value)
		{
			base.set_OnEditError(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetErrorEvent OnEditError
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnEditError += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEditError -= value;
			}
		}


		/// <summary>
		/// Unlike the other event accessors, this get and set pair is not declared new and reads
		/// and writes the base OnFilterRecord property directly, with no event wrapper declared
		/// here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public global::Elrevia.Vcl.TFilterRecordEvent get_OnFilterRecord()
		{
			global::Elrevia.Vcl.TFilterRecordEvent _result = default(global::Elrevia.Vcl.TFilterRecordEvent);
			_result = base.OnFilterRecord;
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFilterRecord(global::Elrevia.Vcl.TFilterRecordEvent Value)
		{
			base.OnFilterRecord = Value;
		}


		/// <summary>
		/// Same synchronized forwarding as the other notification events, for new-record
		/// initialisation.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetNotifyEvent get_OnNewRecord()
		{
			global::Elrevia.Vcl.TDataSetNotifyEvent _result = default(global::Elrevia.Vcl.TDataSetNotifyEvent);
			_result = base.get_OnNewRecord();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnNewRecord(global::Elrevia.Vcl.TDataSetNotifyEvent Value)
		{
			base.set_OnNewRecord(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetNotifyEvent OnNewRecord
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnNewRecord += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnNewRecord -= value;
			}
		}


		/// <summary>
		/// The last error event, for failed posts, is forwarded to the base like the delete and
		/// edit error events.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new global::Elrevia.Vcl.TDataSetErrorEvent get_OnPostError()
		{
			global::Elrevia.Vcl.TDataSetErrorEvent _result = default(global::Elrevia.Vcl.TDataSetErrorEvent);
			_result = base.get_OnPostError();
			return _result;
		}


		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnPostError(global::Elrevia.Vcl.TDataSetErrorEvent Value)
		{
			base.set_OnPostError(Value);
		}


		public new event global::Elrevia.Vcl.TDataSetErrorEvent OnPostError
		{
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnPostError += value;
			}
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnPostError -= value;
			}
		}
	}
}
