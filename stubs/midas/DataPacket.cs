// Stand-in for midas.dll's data packets: the managed cursor engine writes a dataset (field
// descriptors, optional parameters, records with their change state and blobs) into a byte safe
// array and reads such a packet back, for SaveToFile/SaveToStream, LoadFromFile/LoadFromStream and Data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>
	/// Writes and reads packets in a layout of its own, marked by Magic, so packets saved by
	/// midas.dll do not load through Read, and packets written here do not load in midas.dll.
	/// </summary>
	internal static class DataPacket
	{
		const string Magic = "EDP1";

		public static IntPtr Write(DSBase Base)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8);
			w.Write(Magic);
			w.Write(Base.FIsDelta);
			w.Write(Base.FFields.Length);
			foreach (DSFLDDesc f in Base.FFields)
			{
				w.Write(f.szName ?? "");
				w.Write(f.iFldType); w.Write(f.iFldSubType); w.Write(f.iUnits1); w.Write(f.iUnits2); w.Write(f.iFldAttr);
			}
			w.Write(Base.FOptParams[0].Count);
			foreach (KeyValuePair<string, byte[]> p in Base.FOptParams[0])
			{
				w.Write(p.Key);
				w.Write(Base.FOptTypes[p.Key]);
				w.Write(p.Value.Length);
				w.Write(p.Value);
			}
			w.Write(Base.FRecords.Count);
			foreach (DSRecord r in Base.FRecords)
			{
				w.Write(r.Attr);
				w.Write(r.Data);
				w.Write(r.Blobs.Count);
				foreach (KeyValuePair<int, byte[]> b in r.Blobs) { w.Write(b.Key); w.Write(b.Value.Length); w.Write(b.Value); }
			}
			w.Flush();
			byte[] bytes = stream.ToArray();
			IntPtr packet = ActiveX.SafeArrayCreate(17, 1, bytes.Length);
			IntPtr data;
			ActiveX.SafeArrayAccessData(packet, out data);
			Marshal.Copy(bytes, 0, data, bytes.Length);
			ActiveX.SafeArrayUnaccessData(packet);
			return packet;
		}

		/// <summary>Reads a packet into the dataset: its fields when the dataset has none yet, then its records.</summary>
		public static ushort Read(DSBase Base, IntPtr Packet)
		{
			int upper;
			IntPtr data;
			if (ActiveX.SafeArrayGetUBound(Packet, 1, out upper) != 0 || ActiveX.SafeArrayAccessData(Packet, out data) != 0) return MidasEngine.ErrInvalid;
			byte[] bytes = new byte[upper + 1];
			Marshal.Copy(data, bytes, 0, bytes.Length);
			ActiveX.SafeArrayUnaccessData(Packet);
			BinaryReader r = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8);
			if (bytes.Length < 5 || r.ReadString() != Magic) return MidasEngine.ErrInvalid;
			bool isDelta = r.ReadBoolean();
			DSFLDDesc[] fields = new DSFLDDesc[r.ReadInt32()];
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i].szName = r.ReadString();
				fields[i].iFldType = r.ReadInt32(); fields[i].iFldSubType = r.ReadInt32(); fields[i].iUnits1 = r.ReadInt32(); fields[i].iUnits2 = r.ReadInt32(); fields[i].iFldAttr = r.ReadInt32();
			}
			if (Base.FFields.Length == 0)
			{
				Base.FFields = fields;
				Base.Layout();
				Base.FIsDelta = isDelta;
			}
			else if (Base.FFields.Length != fields.Length) return MidasEngine.ErrInvalid;
			int options = r.ReadInt32();
			for (int i = 0; i < options; i++)
			{
				string key = r.ReadString();
				uint type = r.ReadUInt32();
				byte[] value = r.ReadBytes(r.ReadInt32());
				Base.FOptParams[0].RemoveAll(p => p.Key == key);
				Base.FOptParams[0].Add(new KeyValuePair<string, byte[]>(key, value));
				Base.FOptTypes[key] = type;
			}
			int records = r.ReadInt32();
			for (int i = 0; i < records; i++)
			{
				byte attr = r.ReadByte();
				DSRecord record = Base.NewRecord(r.ReadBytes(Base.FRecSize));
				record.Attr = attr;
				int blobs = r.ReadInt32();
				for (int j = 0; j < blobs; j++) { int field = r.ReadInt32(); record.Blobs[field] = r.ReadBytes(r.ReadInt32()); }
				Base.FRecords.Add(record);
			}
			Base.NotifyChanged();
			return 0;
		}
	}
}
