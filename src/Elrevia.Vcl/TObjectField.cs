/*
 * Models a field whose value is made up of child fields. The constructor gives it its own TFields
 * list whose parent is this field, and the overrides spread their work over those children: the
 * dataset is passed down to each child, the variant value is an object array with one entry per
 * child, and the string form joins the children's display texts in parentheses. A nested factory
 * class creates its single instance in its static constructor and builds new fields on request.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl
{
	/// <summary>A field made of child fields (ADT, array, reference, nested dataset).</summary>
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TObjectField : TField
	{
		internal string FObjectType = "";
		internal bool FUnNamed;
		internal TFields FOwnedFields;

		public TObjectField(Component AOwner) : base(AOwner)
		{
			// The child list starts empty and points back to this field; FOwnedFields holds the
			// same list as FFields.
			FFields = new TFields(null);
			FFields.FParentField = this;
			FOwnedFields = FFields;
		}

		static TObjectField()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}


		internal void SetUnNamed(bool Value)
		{
			FUnNamed = Value;
		}

		public bool UnNamed
		{
			get { return FUnNamed; }
		}

		public string ObjectType
		{
			get { return FObjectType; }
			set { FObjectType = value ?? ""; }
		}

		public TFields Fields
		{
			get { return FFields; }
		}

		public int FieldCount
		{
			get { return FFields.Count; }
		}

		protected internal override void SetDataSet(TDataSet ADataSet)
		{
			base.SetDataSet(ADataSet);
			for (int i = 0; i < FFields.Count; i++)
			{
				// Each child gets the dataset assigned directly, without going through its own
				// SetDataSet.
				FFields[i].FDataSet = ADataSet;
			}
		}

		protected internal override object GetAsVariant()
		{
			object[] values = new object[FFields.Count];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = FFields[i].Value;
			}
			return values;
		}

		protected internal override void SetVarValue(object Value)
		{
			object[] values = Value as object[];
			if (values == null)
			{
				AccessError("Variant");
			}
			// Only as many values are copied as both sides have: with three children and a
			// two-element array, the third child keeps its value, and any extra array entries are
			// ignored.
			for (int i = 0; i < values.Length && i < FFields.Count; i++)
			{
				FFields[i].Value = values[i];
			}
		}

		protected internal override string GetAsString()
		{
			string[] parts = new string[FFields.Count];
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i] = FFields[i].DisplayText;
			}
			// For children showing 1 and abc the result is "(1, abc)"; with no children it is
			// "()".
			return "(" + string.Join(", ", parts) + ")";
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class ObjectFieldFactory : TField.FieldClass
		{
			public static FieldClass ObjectFieldClassRef;

			static ObjectFieldFactory()
			{
				// The single factory instance is stored in both fields before TObjectField's
				// static constructor runs.
				ObjectFieldClassRef = new ObjectFieldFactory();
				fg = ObjectFieldClassRef;
				RuntimeHelpers.RunClassConstructor(typeof(TObjectField).TypeHandle);
			}

			public ObjectFieldFactory()
			{
				FInstanceTypeHandle = typeof(TObjectField).TypeHandle;
				FClassParent = ey;
			}

			/// <summary>
			/// Any size is accepted, because this override does nothing.
			/// </summary>
			protected internal override void CheckTypeSize(int Value)
			{
			}

			public override object CreateField(Component AOwner)
			{
				return new TObjectField(AOwner);
			}
		}
	}
}
