/*
 * Shows an aggregate that the owning dataset keeps. Changing Active, Expression, GroupingLevel or
 * IndexName asks the dataset to reset the aggregate, while display settings only signal a property
 * change. Each read goes through GetAsVariant, which turns an inactive field, a missing dataset or
 * a null result into DBNull; the string and float readers then give empty text or zero.
 * AggregateFieldFactory lets field-class code create the field from its owner.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>
	/// A field that shows a maintained aggregate (Db.TAggregateField): its value is what the
	/// dataset computes for Expression over the group of GroupingLevel of index IndexName.
	/// </summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public class TAggregateField : TField
	{
		internal bool FActive;
		internal bool FCurrency;
		internal string FDisplayFormat = "";
		internal string FExpression = "";
		internal int FGroupingLevel;
		internal string FIndexName = "";
		internal object FHandle;
		/// <summary>
		/// The default digit count passed to FormatFloatText in GetText.
		/// </summary>
		internal int FPrecision = 15;
		internal TFieldType FResultType;

		public TAggregateField(Component AOwner) : base(AOwner)
		{
			// The data type stays ftUnknown; ResultType is what GetText uses to choose float
			// formatting.
			FFieldKind = TFieldKind.fkAggregate;
			SetDataType(TFieldType.ftUnknown);
		}

		/// <summary>
		/// These setters call Reset only on an actual change, so assigning the same value again
		/// does not reset the dataset's aggregate.
		/// </summary>
		public bool Active { get { return FActive; } set { if (FActive != value) { FActive = value; Reset(); } } }
		public bool Currency { get { return FCurrency; } set { FCurrency = value; PropertyChanged(false); } }
		public string DisplayFormat { get { return FDisplayFormat; } set { FDisplayFormat = value ?? ""; PropertyChanged(false); } }
		public string Expression { get { return FExpression; } set { if (FExpression != value) { FExpression = value ?? ""; Reset(); } } }
		public int GroupingLevel { get { return FGroupingLevel; } set { if (FGroupingLevel != value) { FGroupingLevel = value; Reset(); } } }
		public string IndexName { get { return FIndexName; } set { if (FIndexName != value) { FIndexName = value ?? ""; Reset(); } } }
		public int Precision { get { return FPrecision; } set { FPrecision = value; PropertyChanged(false); } }
		public TFieldType ResultType { get { return FResultType; } set { FResultType = value; } }

		/// <summary>The dataset's own object for the aggregate (a TAggregate for client datasets).</summary>
		public object Handle { get { return FHandle; } set { FHandle = value; } }

		internal void Reset()
		{
			// Without a dataset, nothing is reset.
			if (DataSet != null) DataSet.ResetAggField(this);
		}

		protected internal override object GetAsVariant()
		{
			if (DataSet == null || !FActive) return DBNull.Value;
			object value = DataSet.GetAggregateValue(this);
			return value ?? DBNull.Value;
		}

		protected internal override string GetAsString()
		{
			object value = GetAsVariant();
			return value is DBNull ? "" : Variants.VarToStr(value);
		}

		protected internal override double GetAsFloat()
		{
			object value = GetAsVariant();
			return value is DBNull ? 0 : Convert.ToDouble(value);
		}

		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			object value = GetAsVariant();
			// Float formatting is chosen by ResultType ftFloat, ftCurrency, ftBCD or ftFMTBcd, or
			// when the value is a double or decimal. For example, an ftInteger aggregate returning
			// the double 2.5 still goes through FormatFloatText with DisplayFormat and Precision.
			if (value is DBNull)
				Text = "";
			else if (FResultType == TFieldType.ftFloat || FResultType == TFieldType.ftCurrency || FResultType == TFieldType.ftBCD || FResultType == TFieldType.ftFMTBcd || value is double || value is decimal)
				Text = Db.FormatFloatText(Convert.ToDouble(value), FDisplayFormat, FPrecision, FCurrency, DisplayText);
			else
				Text = Variants.VarToStr(value);
		}

		public class AggregateFieldFactory : TField.FieldClass
		{
			public AggregateFieldFactory()
			{
				FInstanceTypeHandle = typeof(TAggregateField).TypeHandle;
			}

			/// <summary>
			/// Creates the field with AOwner as its owner.
			/// </summary>
			public override object CreateField(Component AOwner)
			{
				return new TAggregateField(AOwner);
			}
		}
	}
}
