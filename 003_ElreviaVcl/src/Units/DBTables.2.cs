using System;
using Elrevia.Vcl;

namespace Elrevia.Vcl.Units
{
	/// <summary>The Db unit's table of default field classes (by TFieldType) and the field registration hook.</summary>
	public sealed partial class Db
	{
		public delegate void TRegisterFieldsProc(TField.FieldClass[] FieldClasses);

		public static TRegisterFieldsProc RegisterFieldsProc;

		internal static TField.FieldClass[] FDefaultFieldClasses;

		public static TField.FieldClass[] DefaultFieldClasses
		{
			get
			{
				if (FDefaultFieldClasses == null)
				{
					TField.FieldClass[] classes = new TField.FieldClass[Enum.GetValues(typeof(TFieldType)).Length];
					classes[(int)TFieldType.ftString] = new TStringField.StringFieldFactory();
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
					FDefaultFieldClasses = classes;
				}
				return FDefaultFieldClasses;
			}
		}
	}
}
