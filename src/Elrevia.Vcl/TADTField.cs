/*
 * Represents an ftADT field whose size is the number of fields nested beneath it, counted
 * recursively through child ADT fields and cached in FTotalSize. The constructor hooks
 * FieldsChanged to the child list's OnChange, so any change to the children zeroes the cache and
 * the next GetSize recounts. AdtFieldInfo is the factory that creates these fields.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// TADTField is used for ADT fields.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TADTField : Elrevia.Vcl.TObjectField
	{
		internal int FTotalSize;

		internal void FieldsChanged(Object Sender)
		{
			FTotalSize = 0;
		}

		protected internal override int GetSize()
		{
			int __result = 0;
			// Zero means not yet counted; an ADT with no children also stays 0, so it is recounted
			// on every call and still returns 0.
			if (FTotalSize == 0)
			{
				_CalcTotalSize(FFields, ref FTotalSize);
			}

			__result = FTotalSize;
			return __result;
		}

		public TADTField(Component AOwner) : base(AOwner)
		{
			FFields.set_OnChange(new TNotifyEvent(this.FieldsChanged));
			SetDataType(Elrevia.Vcl.TFieldType.ftADT);
		}

		static TADTField()
		{
			// Forces the Db unit's class constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		private static void _CalcTotalSize(TFields Fields, ref int TotalSize)
		{
			// Adds this level's child count, then descends into each child typed ftADT, which the
			// cast requires to be a TADTField. For example, 3 children where one is an ADT with 2
			// children gives 3 + 2 = 5.
			TotalSize = TotalSize + Fields.Count;
			for (int n = 0; n < Fields.Count; n++)
			{
				if (Fields[n].DataType == Elrevia.Vcl.TFieldType.ftADT)
				{
					_CalcTotalSize(((TADTField)Fields[n]).Fields, ref TotalSize);
				}
			}
		}

		/// <summary>
		/// TADTField field class instantiation
		/// </summary>
		/// <remarks>
		/// AdtFieldInfo is the field class instantiating class of <c><see cref="Elrevia.Vcl.TADTField">TADTField</see></c> field class.
		/// </remarks>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class AdtFieldInfo : Elrevia.Vcl.TObjectField.ObjectFieldFactory
		{
			public AdtFieldInfo()
			{
				FInstanceTypeHandle = typeof(TADTField).TypeHandle;
				FClassParent = Elrevia.Vcl.TObjectField.ObjectFieldFactory.fg;
			}

			static AdtFieldInfo()
			{
				gv = new Elrevia.Vcl.TADTField.AdtFieldInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TADTField).TypeHandle);
			}

			public override Object CreateInstance(Component AOwner)
			{
				object __result;
				__result = new TADTField(AOwner);
				return __result;
			}
		}
	}
}
