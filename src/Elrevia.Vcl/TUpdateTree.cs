using System;
using System.Collections.Generic;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// The tree a resolver walks to apply a delta packet (Provider.TUpdateTree): one node a
	/// dataset level, holding the delta, the source dataset it is applied to, the resolver's data
	/// for that level, the errors packet and the nodes of the nested (detail) levels.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Provider")]
	public class TUpdateTree
	{
		internal TPacketDataSet FDeltaDS;
		internal TPacketDataSet FErrorDS;
		internal TDataSet FSourceDS;
		internal TUpdateTree FParent;
		internal readonly List<TUpdateTree> FDetails = new List<TUpdateTree>();
		internal TCustomResolver FResolver;
		internal TSQLInfo FData;
		internal string FName = "";
		internal bool FOwnsDelta;

		public TUpdateTree(TUpdateTree AParent, TCustomResolver AResolver)
		{
			FParent = AParent;
			FResolver = AResolver;
		}

		public TPacketDataSet Delta { get { return FDeltaDS; } }
		public TDataSet Source { get { return FSourceDS; } }
		public TSQLInfo Data { get { return FData; } set { FData = value; } }
		public TUpdateTree Parent { get { return FParent; } }
		public string Name { get { return FName; } }
		public TCustomResolver Resolver { get { return FResolver; } }
		public int DetailCount { get { return FDetails.Count; } }
		public TUpdateTree get_Details(int Index) { return FDetails[Index]; }
		public bool IsNested { get { return FParent != null && FParent.FSourceDS != null && FSourceDS != null && FSourceDS.DataSetField != null; } }

		/// <summary>True when this level or a nested one logged an error.</summary>
		public bool HasErrors
		{
			get
			{
				if (FErrorDS != null && FErrorDS.RecordCount > 0) return true;
				foreach (TUpdateTree detail in FDetails)
					if (detail.HasErrors) return true;
				return false;
			}
		}

		/// <summary>The errors packet: a copy of the delta's structure that collects the failed records.</summary>
		public TPacketDataSet ErrorDS
		{
			get
			{
				if (FErrorDS == null)
				{
					FErrorDS = new TPacketDataSet(null);
					FErrorDS.CreateFromDelta(FDeltaDS);
				}
				return FErrorDS;
			}
		}

		/// <summary>Links the tree to the source dataset and, level by level, to its detail datasets.</summary>
		public void InitData(TDataSet ASource)
		{
			FSourceDS = ASource;
			if (FDeltaDS == null) return;
			FResolver.InitTreeData(this);
			TList details = new TList();
			ASource.GetDetailDataSets(details);
			foreach (TUpdateTree detail in FDetails)
			{
				for (int i = 0; i < details.Count; i++)
				{
					TDataSet ds = (TDataSet)details[i];
					if (ds.DataSetField != null && string.Equals(ds.DataSetField.FieldName, detail.FName, StringComparison.OrdinalIgnoreCase))
					{
						detail.InitData(ds);
						break;
					}
				}
			}
		}

		/// <summary>Loads a delta packet as this level's delta.</summary>
		public void InitDelta([OleVariant] object ADelta)
		{
			TPacketDataSet delta = new TPacketDataSet(null);
			delta.Data = ADelta;
			InitDelta(delta);
			FOwnsDelta = true;
		}

		/// <summary>Takes a delta dataset and builds a node for each of its nested (dataset) fields.</summary>
		public void InitDelta(TPacketDataSet ADelta)
		{
			FDeltaDS = ADelta;
			FDeltaDS.LogChanges = false;
			FResolver.InitKeyFields(this, FDeltaDS);
			for (int i = 0; i < FDeltaDS.FieldCount; i++)
			{
				TDataSetField field = FDeltaDS.Fields[i] as TDataSetField;
				if (field == null) continue;
				TUpdateTree detail = new TUpdateTree(this, FResolver);
				detail.FName = field.FieldName;
				detail.InitDelta((TPacketDataSet)field.NestedDataSet);
				FDetails.Add(detail);
			}
			if (FSourceDS != null) InitData(FSourceDS);
		}

		/// <summary>Applies each delta record through the resolver (details after their master's record); false when the error limit stopped it.</summary>
		public bool DoUpdates()
		{
			FDeltaDS.First();
			while (!FDeltaDS.Eof)
			{
				FDeltaDS.InitAltRecBuffers(true);
				if (FDeltaDS.UpdateStatus() != TUpdateStatus.usUnmodified || FResolver.FPrevResponse == TResolverResponse.rrSkip && FDeltaDS.UpdateKind() != TUpdateKind.ukModify)
				{
					if (FDeltaDS.UpdateStatus() != TUpdateStatus.usUnmodified && !FResolver.InternalUpdateRecord(this))
						return false;
				}
				foreach (TUpdateTree detail in FDetails)
					if (!detail.DoUpdates()) return false;
				FDeltaDS.Next();
			}
			return true;
		}

		/// <summary>
		/// Reads each delta record again from the source: the source record with the same key
		/// values gives the delta its current values.
		/// </summary>
		public void RefreshData(TFetchOptions Options)
		{
			string keys = ((IProviderSupport)FSourceDS).PSGetKeyFields();
			FDeltaDS.First();
			while (!FDeltaDS.Eof)
			{
				if (!string.IsNullOrEmpty(keys) && FSourceDS.Locate(keys, FDeltaDS.get_FieldValues(keys), 0))
				{
					FDeltaDS.Edit();
					for (int i = 0; i < FDeltaDS.FieldCount; i++)
					{
						TField source = FSourceDS.FindField(FDeltaDS.Fields[i].FieldName);
						if (source != null && !(source is TDataSetField)) FDeltaDS.Fields[i].Value = source.Value;
					}
					FDeltaDS.Post();
				}
				FDeltaDS.Next();
			}
		}

		/// <summary>Starts an error record for the current delta record, copied from it, with the error and the response as its attributes.</summary>
		public void InitErrorPacket(EUpdateError E, TResolverResponse Response)
		{
			TPacketDataSet errors = ErrorDS;
			errors.Append();
			for (int i = 0; i < FDeltaDS.FieldCount && i < errors.FieldCount; i++)
			{
				if (!(FDeltaDS.Fields[i] is TDataSetField))
					errors.Fields[i].Value = FDeltaDS.Fields[i].Value;
			}
			if (E != null)
			{
				errors.SetOptionalParam("ERRORMESSAGE", E.Message, true);
				errors.SetOptionalParam("ERRORCODE", E.ErrorCode, true);
			}
			errors.SetOptionalParam("ERRORRESPONSE", (int)Response, true);
		}

		/// <summary>Drops the details, the errors packet and the resolver's data, so the tree can take the next delta.</summary>
		public void Clear()
		{
			foreach (TUpdateTree detail in FDetails)
				detail.Clear();
			FDetails.Clear();
			if (FResolver != null) FResolver.FreeTreeData(this);
			FData = null;
			if (FErrorDS != null)
			{
				FErrorDS.Free();
				FErrorDS = null;
			}
			if (FOwnsDelta && FDeltaDS != null)
			{
				FDeltaDS.Free();
				FOwnsDelta = false;
			}
			FDeltaDS = null;
		}
	}
}
