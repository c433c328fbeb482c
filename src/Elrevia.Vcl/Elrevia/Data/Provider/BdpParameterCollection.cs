/*
 * Every DbParameterCollection member forwards to a single List of BdpParameter, whose order is the
 * order BdpCommand copies parameters to the wire command. Adding or inserting an object casts it,
 * so anything other than a BdpParameter throws InvalidCastException. Contains, IndexOf and Remove
 * use a soft cast, so such objects are simply not found. Duplicate names are allowed, and name
 * lookups take the first exact, case-sensitive match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Elrevia.Data.Common;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// A command's parameters, in the order of its "?" markers.
	/// </summary>
	public class BdpParameterCollection : DbParameterCollection
	{
		private readonly List<BdpParameter> FItems = new List<BdpParameter>();

		public BdpParameter Add(BdpParameter value)
		{
			FItems.Add(value);
			return value;
		}

		public override int Add(object value)
		{
			FItems.Add((BdpParameter)value);
			// Add appends, so the returned index is always the last position.
			return FItems.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values) {
				Add(value);
			}
		}

		public override int Count { get { return FItems.Count; } }
		public override object SyncRoot { get { return ((ICollection)FItems).SyncRoot; } }

		public override void Clear() { FItems.Clear(); }
		public override bool Contains(object value) { return FItems.Contains(value as BdpParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)FItems).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return FItems.GetEnumerator(); }
		public override int IndexOf(object value) { return FItems.IndexOf(value as BdpParameter); }
		/// <summary>
		/// Gives -1 when no parameter has this name.
		/// </summary>
		public override int IndexOf(string parameterName) { return FItems.FindIndex(p => p.ParameterName == parameterName); }
		public override void Insert(int index, object value) { FItems.Insert(index, (BdpParameter)value); }
		public override void Remove(object value) { FItems.Remove(value as BdpParameter); }
		public override void RemoveAt(int index) { FItems.RemoveAt(index); }
		/// <summary>
		/// An unknown name yields -1, so RemoveAt throws ArgumentOutOfRangeException; the by-name
		/// accessors below behave the same way.
		/// </summary>
		public override void RemoveAt(string parameterName) { FItems.RemoveAt(IndexOf(parameterName)); }

		protected override DbParameter GetParameter(int index) { return FItems[index]; }
		protected override DbParameter GetParameter(string parameterName) { return FItems[IndexOf(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { FItems[index] = (BdpParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { FItems[IndexOf(parameterName)] = (BdpParameter)value; }
	}
}
