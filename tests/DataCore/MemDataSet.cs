/*
 * Keeps rows as object arrays in a list that survives Close, and gives TDataSet fake record
 * buffers: each buffer pointer is a counter value used only as a key into bufs, never as memory.
 * cur is the cursor's row index, -1 before the first row and rows.Count after the last. GetRecord
 * copies a row into a buffer, and posting copies the buffer back. Bookmarks hold the row index as
 * a four-byte integer written into the bookmark memory TDataSet passes in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Vcl;

namespace Tests.DataCore
{
	/// <summary>
	/// A small in-memory TDataSet descendant for these tests: rows of objects, filled through the
	/// virtual record-buffer methods the way a descendant of TDataSet fills them.
	/// </summary>
	class MemDataSet : TDataSet
	{
		class Buf { public object[] Values; public Dictionary<TField, object> Calc = new Dictionary<TField, object>(); public int Row = -1; public TBookmarkFlag Flag; }

		readonly List<object[]> rows = new List<object[]>();
		readonly Dictionary<IntPtr, Buf> bufs = new Dictionary<IntPtr, Buf>();
		int next = 1, cur = -1;
		bool open;

		public MemDataSet() : base(null) { BookmarkSize = 4; }

		public override bool IsManaged { get { return true; } }
		protected internal override bool IsCursorOpen() { return open; }
		protected internal override void InternalOpen() { InternalInitFieldDefs(); if (DefaultFields) CreateFields(); BindFields(true); open = true; cur = -1; }
		protected internal override void InternalClose() { BindFields(false); if (DefaultFields) DestroyFields(); open = false; }
		protected internal override void InternalInitFieldDefs() { }
		/// <summary>
		/// The counter starts at 1, so no buffer gets IntPtr.Zero, the value FreeRecordBuffer
		/// leaves behind.
		/// </summary>
		protected internal override IntPtr AllocRecordBuffer() { IntPtr p = new IntPtr(next++); bufs[p] = new Buf(); return p; }
		protected internal override void FreeRecordBuffer(ref IntPtr Buffer) { bufs.Remove(Buffer); Buffer = IntPtr.Zero; }
		protected internal override void InternalFirst() { cur = -1; }
		protected internal override void InternalLast() { cur = rows.Count; }
		public override int GetRecordCount() { return rows.Count; }

		/// <summary>
		/// Example with two rows and cur -1: gmNext gives row 0, then row 1, then sets cur to 2 and
		/// returns grEOF. A row rejected by OnFilterRecord loops on to the next one in the same
		/// direction; gmCurrent is never filtered and fails when cur is off the rows.
		/// </summary>
		protected internal override TGetResult GetRecord(IntPtr Buffer, TGetMode GetMode, bool DoCheck)
		{
			while (true)
			{
				if (GetMode == TGetMode.gmNext) { if (cur >= rows.Count - 1) { cur = rows.Count; return TGetResult.grEOF; } cur++; }
				else if (GetMode == TGetMode.gmPrior) { if (cur <= 0) { cur = -1; return TGetResult.grBOF; } cur--; }
				else if (cur < 0 || cur >= rows.Count) return TGetResult.grError;
				Buf b = bufs[Buffer];
				// The clone lets edits change only the buffer; rows changes at InternalPost.
				b.Values = (object[])rows[cur].Clone(); b.Row = cur; b.Flag = TBookmarkFlag.bfCurrent;
				GetCalcFields(Buffer);
				if (!Filtered || OnFilterRecord == null || GetMode == TGetMode.gmCurrent) return TGetResult.grOK;
				TDataSetState saved = State; bool accept = true;
				SetTempState(TDataSetState.dsFilter); FFilterBuffer = Buffer;
				try { OnFilterRecord(this, ref accept); } finally { RestoreState(saved); }
				if (accept) return TGetResult.grOK;
			}
		}

		IntPtr FFilterBuffer;
		/// <summary>
		/// Picks the buffer that field access goes to by state: the calc buffer while calculated
		/// fields are computed, the buffer being filtered, otherwise the active one, or null for an
		/// empty dataset being browsed.
		/// </summary>
		Buf Active()
		{
			if (State == TDataSetState.dsCalcFields) return bufs[CalcBuffer];
			if (State == TDataSetState.dsFilter) return bufs[FFilterBuffer];
			return IsEmpty() && State == TDataSetState.dsBrowse ? null : bufs[ActiveBuffer()];
		}

		public override bool GetFieldData(TField Field, ref object Data)
		{
			Buf b = Active();
			if (b == null || b.Values == null) return false;
			// A positive FieldNo indexes the row array from 1; other fields live in the buffer's
			// Calc dictionary.
			if (Field.FieldNo > 0) Data = b.Values[Field.FieldNo - 1];
			else b.Calc.TryGetValue(Field, out Data);
			// Both null and DBNull count as no data.
			return Data != null && !(Data is DBNull);
		}

		protected internal override void SetFieldData(TField Field, object Data)
		{
			Buf b = Active();
			if (Field.FieldNo > 0) b.Values[Field.FieldNo - 1] = Data; else b.Calc[Field] = Data;
			// Only data fields raise deFieldChange.
			if (Field.FieldNo > 0) DataEvent(TDataEvent.deFieldChange, Field);
		}

		protected internal override void ClearCalcFields(IntPtr Buffer) { bufs[Buffer].Calc.Clear(); }
		protected internal override void InternalInitRecord(IntPtr Buffer) { bufs[Buffer].Values = new object[FieldDefs.Count]; bufs[Buffer].Row = -1; }
		protected internal override void InternalSetToRecord(IntPtr Buffer) { cur = bufs[Buffer].Row; }
		protected internal override TBookmarkFlag GetBookmarkFlag(IntPtr Buffer) { return bufs[Buffer].Flag; }
		protected internal override void SetBookmarkFlag(IntPtr Buffer, TBookmarkFlag Value) { bufs[Buffer].Flag = Value; }
		protected internal override void GetBookmarkData(IntPtr Buffer, ref IntPtr Bookmark) { Marshal.WriteInt32(Bookmark, bufs[Buffer].Row); }
		protected internal override void SetBookmarkData(IntPtr Buffer, IntPtr Bookmark) { bufs[Buffer].Row = Marshal.ReadInt32(Bookmark); }
		protected internal override void InternalGotoBookmark(IntPtr Bookmark) { cur = Marshal.ReadInt32(Bookmark); }
		/// <summary>
		/// After deleting the last row the cursor moves back to the new last row, or to -1 when
		/// none is left.
		/// </summary>
		protected internal override void InternalDelete() { rows.RemoveAt(cur); if (cur >= rows.Count) cur = rows.Count - 1; }

		protected internal override void InternalPost()
		{
			base.InternalPost();
			Buf b = bufs[ActiveBuffer()];
			// Edit overwrites the current row with a copy; insert and append add a row, appending
			// when the buffer is flagged bfEOF.
			if (State == TDataSetState.dsEdit) rows[cur] = (object[])b.Values.Clone();
			else InternalAddRecord(ActiveBuffer(), GetBookmarkFlag(ActiveBuffer()) == TBookmarkFlag.bfEOF);
		}

		protected internal override void InternalAddRecord(IntPtr Buffer, bool Append)
		{
			object[] v = (object[])bufs[Buffer].Values.Clone();
			// Inserting at cur puts the new row before the old current row and leaves cur on the
			// new one.
			if (Append || cur < 0 || cur >= rows.Count) { rows.Add(v); cur = rows.Count - 1; }
			else rows.Insert(cur, v);
		}
	}
}
