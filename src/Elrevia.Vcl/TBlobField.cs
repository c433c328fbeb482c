/*
 * Holds a field's binary value and moves it whole between byte arrays, strings, variants, streams
 * and files. Every read goes through GetAsByteArray and every write through SetAsByteArray. A
 * managed dataset keeps the value through GetData/SetData; any other dataset gets a read or write
 * blob stream that is freed afterwards. Strings convert with Encoding.Default, and a nested
 * factory builds these fields from a class reference.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A binary large object: read and written whole through the dataset's blob stream.</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TBlobField : TField
	{
		internal bool FModified;
		internal bool FModifiedSet;
		internal bool FTransliterate;
		internal TBlobType FBlobType;
		internal bool FGraphicHeader = true;

		public TBlobField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftBlob);
			FBlobType = TBlobType.ftBlob;
		}

		static TBlobField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}

		public override bool IsBlob()
		{
			return true;
		}


		public bool Transliterate
		{
			get { return FTransliterate; }
			set { FTransliterate = value; }
		}

		public TBlobType BlobType
		{
			get { return FBlobType; }
			// The cast keeps the numeric value, so each blob subtype sets the TFieldType that has
			// the same number.
			set { FBlobType = value; SetDataType((TFieldType)value); }
		}

		public bool Modified
		{
			get { return FModified; }
			set { FModified = value; }
		}

		public bool GraphicHeader
		{
			get { return FGraphicHeader; }
			set { FGraphicHeader = value; }
		}

		public int BlobSize
		{
			get
			{
				byte[] data = GetAsByteArray();
				return data == null ? 0 : data.Length;
			}
		}

		/// <summary>The whole blob, or null when blank.</summary>
		protected internal override byte[] GetAsByteArray()
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				object data;
				// A false GetData means the field is blank, which is reported as null rather than
				// as an empty array.
				if (!GetData(out data, true))
				{
					return null;
				}
				// A managed dataset may hold the value as a string, which is converted with the
				// default code page; any other type gives null.
				return data as byte[] ?? (data is string ? Encoding.Default.GetBytes((string)data) : null);
			}
			TStream stream = FDataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
			if (stream == null)
			{
				return null;
			}
			try
			{
				int size = (int)stream.Size;
				byte[] result = new byte[size];
				if (size > 0)
				{
					stream.ReadBuffer(result, size);
				}
				return result;
			}
			finally
			{
				stream.Free();
			}
		}

		protected internal override void SetAsByteArray(byte[] Value)
		{
			if (FDataSet != null && FDataSet.IsManaged)
			{
				SetData((object)Value, true);
				FModified = true;
				return;
			}
			TStream stream = FDataSet.CreateBlobStream(this, TBlobStreamMode.bmWrite);
			try
			{
				if (Value != null && Value.Length > 0)
				{
					stream.WriteBuffer(Value, Value.Length);
				}
			}
			finally
			{
				stream.Free();
			}
			// FModified is set only after the stream is freed, so it stays false if creating the
			// stream or writing to it throws.
			FModified = true;
		}

		protected internal override string GetAsString()
		{
			byte[] data = GetAsByteArray();
			return data == null ? "" : Encoding.Default.GetString(data);
		}

		protected internal override void SetAsString(string Value)
		{
			SetAsByteArray(Encoding.Default.GetBytes(Value ?? ""));
		}

		protected internal override object GetAsVariant()
		{
			if (FDataType == TFieldType.ftMemo || FDataType == TFieldType.ftFmtMemo || FDataType == TFieldType.ftWideMemo)
			{
				return GetAsString();
			}
			return GetAsByteArray();
		}

		protected internal override void SetVarValue(object Value)
		{
			byte[] bytes = Value as byte[];
			if (bytes != null)
			{
				SetAsByteArray(bytes);
			}
			else
			{
				// Anything that isn't a byte array goes through Convert.ToString, which turns null
				// into an empty string, so null stores an empty value.
				SetAsString(Convert.ToString(Value));
			}
		}

		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			if (DisplayText && FDataType != TFieldType.ftMemo && FDataType != TFieldType.ftWideMemo && FDataType != TFieldType.ftFmtMemo)
			{
				// For display, non-memo blobs show their type name in brackets instead of their
				// bytes; memo display and edit text both get the decoded string.
				Text = "(" + Db.FieldTypeNames[(int)FDataType] + ")";
			}
			else
			{
				Text = GetAsString();
			}
		}

		public void LoadFromStream(TStream Stream)
		{
			// Only the rest of the stream from its current position is loaded; Size 100 at
			// Position 40 reads 60 bytes.
			int size = (int)(Stream.Size - Stream.Position);
			byte[] data = new byte[size];
			if (size > 0)
			{
				Stream.ReadBuffer(data, size);
			}
			SetAsByteArray(data);
		}

		public void SaveToStream(TStream Stream)
		{
			byte[] data = GetAsByteArray();
			if (data != null && data.Length > 0)
			{
				Stream.WriteBuffer(data, data.Length);
			}
		}

		public void LoadFromFile(string FileName)
		{
			SetAsByteArray(File.ReadAllBytes(FileName));
		}

		public void SaveToFile(string FileName)
		{
			// A blank field produces an empty file, because null is replaced by an empty array.
			File.WriteAllBytes(FileName, GetAsByteArray() ?? new byte[0]);
		}

		internal virtual void SaveToStrings(TStrings Strings)
		{
			Strings.Text = GetAsString();
		}

		public override void Assign(MarshalByRefObject Source)
		{
			// A TStrings source is stored as its joined Text, a graphic as the bytes its
			// SaveToStream writes, and anything else falls back to TField.Assign.
			TStrings strings = Source as TStrings;
			if (strings != null)
			{
				SetAsString(strings.Text);
				return;
			}
			TGraphic graphic = Source as TGraphic;
			if (graphic != null)
			{
				MemoryStream stream = new MemoryStream();
				graphic.SaveToStream(stream);
				SetAsByteArray(stream.ToArray());
				return;
			}
			base.Assign(Source);
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class BlobFieldFactory : TField.FieldClass
		{
			public override bool IsBlob()
			{
				return true;
			}

			public static FieldClass BlobFieldClassRef;

			static BlobFieldFactory()
			{
				BlobFieldClassRef = new BlobFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBlobField).TypeHandle);
			}

			public BlobFieldFactory()
			{
				FInstanceTypeHandle = typeof(TBlobField).TypeHandle;
				FClassParent = ey;
			}

			/// <summary>
			/// Blob fields accept any size value, so there is nothing to check.
			/// </summary>
			protected internal override void CheckTypeSize(int Value)
			{
			}

			public override object CreateField(Component AOwner)
			{
				return new TBlobField(AOwner);
			}
		}
	}
}
