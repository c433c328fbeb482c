/*
 * Fills the Db unit's per-TFieldType tables of names, default sizes and storage types in the
 * static constructor. It also builds the default field factory table lazily on first read. Every
 * table is indexed by the enum's integer value. RegisterFieldsProc is a public settable delegate
 * taking an array of that factory type.
 */
using System;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The Db unit's table of default field classes (by TFieldType) and the field registration hook.</summary>
	public sealed partial class Db
	{
		public delegate void TRegisterFieldsProc(TField.FieldClass[] FieldClasses);

		public static TRegisterFieldsProc RegisterFieldsProc;

		/// <summary>The field type tables: display names, default def sizes and the type each type is stored as.</summary>
		static Db()
		{
			// Sizing from the name count and indexing by (int) value relies on the enum members
			// being numbered 0, 1, 2 and so on without gaps.
			string[] names = Enum.GetNames(typeof(TFieldType));
			FieldTypeNames = new string[names.Length];
			TypeSizes = new byte[names.Length];
			BaseFieldTypes = new TFieldType[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				// Drops the two-letter prefix, e.g. ftString gives "String".
				FieldTypeNames[i] = names[i].Substring(2);
				// Every type first maps to itself, and the lines below override only the aliases.
				BaseFieldTypes[i] = (TFieldType)i;
			}
			// Only the listed types get a default size; all others keep 0.
			TypeSizes[(int)TFieldType.ftString] = 20;
			TypeSizes[(int)TFieldType.ftFixedChar] = 20;
			TypeSizes[(int)TFieldType.ftWideString] = 20;
			TypeSizes[(int)TFieldType.ftFixedWideChar] = 20;
			TypeSizes[(int)TFieldType.ftBCD] = 4;
			TypeSizes[(int)TFieldType.ftFMTBcd] = 8;
			TypeSizes[(int)TFieldType.ftBytes] = 16;
			TypeSizes[(int)TFieldType.ftVarBytes] = 16;
			TypeSizes[(int)TFieldType.ftArray] = 10;
			TypeSizes[(int)TFieldType.ftGuid] = 38;
			// Small integer and auto-increment types are stored as ftInteger, currency as ftFloat,
			// and the fixed-width chars as their variable forms.
			foreach (TFieldType t in new[] { TFieldType.ftSmallint, TFieldType.ftWord, TFieldType.ftAutoInc })
				BaseFieldTypes[(int)t] = TFieldType.ftInteger;
			BaseFieldTypes[(int)TFieldType.ftCurrency] = TFieldType.ftFloat;
			BaseFieldTypes[(int)TFieldType.ftFixedChar] = TFieldType.ftString;
			BaseFieldTypes[(int)TFieldType.ftFixedWideChar] = TFieldType.ftWideString;
			BaseFieldTypes[(int)TFieldType.ftFMTBcd] = TFieldType.ftBCD;
			// Date and time alone are both stored as ftDateTime.
			foreach (TFieldType t in new[] { TFieldType.ftDate, TFieldType.ftTime })
				BaseFieldTypes[(int)t] = TFieldType.ftDateTime;
			// Memo, graphic, OLE and other large-object kinds are all stored as ftBlob.
			foreach (TFieldType t in new[] { TFieldType.ftMemo, TFieldType.ftGraphic, TFieldType.ftFmtMemo, TFieldType.ftParadoxOle, TFieldType.ftDBaseOle, TFieldType.ftTypedBinary, TFieldType.ftOraBlob, TFieldType.ftOraClob, TFieldType.ftWideMemo })
				BaseFieldTypes[(int)t] = TFieldType.ftBlob;
		}

		/// <summary>
		/// Null until DefaultFieldClasses is first read; it is internal, so code in the assembly
		/// can preset or replace it.
		/// </summary>
		internal static TField.FieldClass[] FDefaultFieldClasses;

		public static TField.FieldClass[] DefaultFieldClasses
		{
			get
			{
				// Built once on first read and cached, so later reads return the same array.
				if (FDefaultFieldClasses == null)
				{
					// Any type not assigned below keeps a null entry.
					TField.FieldClass[] classes = new TField.FieldClass[Enum.GetValues(typeof(TFieldType)).Length];
					classes[(int)TFieldType.ftString] = new TStringField.StringFieldFactory();
					// Aliases share one factory instance: ftFixedChar with ftString, ftFmtMemo
					// with ftMemo, ftTypedBinary with ftBlob, and ftFixedWideChar with
					// ftWideString.
					classes[(int)TFieldType.ftFixedChar] = classes[(int)TFieldType.ftString];
					classes[(int)TFieldType.ftSmallint] = new TSmallintField.SmallintFieldInfo();
					classes[(int)TFieldType.ftInteger] = new TIntegerField.IntegerFieldFactory();
					classes[(int)TFieldType.ftWord] = new TWordField.WordFieldFactory();
					classes[(int)TFieldType.ftBoolean] = new TBooleanField.BooleanFieldFactory();
					classes[(int)TFieldType.ftFloat] = new TFloatField.FloatFieldFactory();
					classes[(int)TFieldType.ftCurrency] = new TCurrencyField.CurrencyFieldFactory();
					classes[(int)TFieldType.ftDate] = new TDateField.DateFieldFactory();
					classes[(int)TFieldType.ftTime] = new TTimeField.TimeFieldFactory();
					classes[(int)TFieldType.ftDateTime] = new TDateTimeField.DateTimeFieldFactory();
					classes[(int)TFieldType.ftAutoInc] = new TAutoIncField.AutoIncFieldFactory();
					classes[(int)TFieldType.ftBlob] = new TBlobField.BlobFieldFactory();
					classes[(int)TFieldType.ftMemo] = new TMemoField.MemoFieldFactory();
					classes[(int)TFieldType.ftDataSet] = new TDataSetField.DataSetFieldFactory();
					classes[(int)TFieldType.ftBCD] = new TBCDField.BcdFieldFactory();
					classes[(int)TFieldType.ftBytes] = new TBytesField.BytesFieldFactory();
					classes[(int)TFieldType.ftVarBytes] = new TVarBytesField.VarBytesFieldFactory();
					classes[(int)TFieldType.ftGraphic] = new TGraphicField.GraphicFieldFactory();
					classes[(int)TFieldType.ftFmtMemo] = classes[(int)TFieldType.ftMemo];
					classes[(int)TFieldType.ftTypedBinary] = classes[(int)TFieldType.ftBlob];
					classes[(int)TFieldType.ftLargeint] = new TLargeintField.LargeintFieldInfo();
					classes[(int)TFieldType.ftWideString] = new TWideStringField.WideStringFieldInfo();
					classes[(int)TFieldType.ftFixedWideChar] = classes[(int)TFieldType.ftWideString];
					classes[(int)TFieldType.ftWideMemo] = new TWideMemoField.WideMemoFieldFactory();
					classes[(int)TFieldType.ftGuid] = new TGuidField.GuidFieldInfo();
					classes[(int)TFieldType.ftTimeStamp] = new TSQLTimeStampField.SqlTimeStampFieldFactory();
					classes[(int)TFieldType.ftFMTBcd] = new TFMTBCDField.FMTBCDFieldFactory();
					classes[(int)TFieldType.ftADT] = new TADTField.AdtFieldInfo();
					classes[(int)TFieldType.ftArray] = new TArrayField.ArrayFieldFactory();
					classes[(int)TFieldType.ftReference] = new TReferenceField.ReferenceFieldFactory();
					FDefaultFieldClasses = classes;
				}
				return FDefaultFieldClasses;
			}
		}
	}
}
