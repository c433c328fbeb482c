using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl
{
	/// <summary>
	/// TGUIDField is an object that represents a globally unique identifier (GUID) field in a dataset.
	/// </summary>
	/// <remarks>
	/// Use TGUIDField to read and change guid data.
	/// <br></br><br></br>
	/// TGUIDField descends from <c><see cref="Elrevia.Vcl.TStringField">TStringField</see></c> and represents a field whose data type is TFieldType.ftGuid.
	/// </remarks>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.Db")]
	public class TGuidField : Elrevia.Vcl.TStringField
	{
		/// <summary>
		/// Text that System.Guid cannot parse throws FormatException here.
		/// </summary>
		protected internal System.Guid GetAsGuid()
		{
			System.Guid __result = default(System.Guid);
			string S;
			S = this.GetAsString();
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S, "") != 0)
			{
				__result = new System.Guid(S);
			}
			 else
				__result = new System.Guid("{00000000-0000-0000-0000-000000000000}");
			return __result;
		}

		/// <summary>
		/// 38 characters fit the braced form: 32 hex digits, 4 hyphens and 2 braces.
		/// </summary>
		protected internal override int GetDefaultWidth()
		{
			int __result = 0;
			__result = 38;
			return __result;
		}

		/// <summary>
		/// Guid.ToString("B") gives the 38-character braced form, which matches a Size of
		/// 38.
		/// </summary>
		protected internal void SetAsGuid([In] System.Guid Value)
		{
			System.Guid __temp_Value = Value;
			string __with4 = __temp_Value.ToString("B");
			((Elrevia.Vcl.TStringField)this).SetAsString(__with4);
		}

		public TGuidField(Component AOwner) : base(AOwner)
		{
			Size = 38;
			SetDataType(Elrevia.Vcl.TFieldType.ftGuid);
		}

		/// <summary>
		/// AsGuid provides access to the field value as a GUID.
		/// </summary>
		/// <remarks>
		/// Use the AsGuid property to get or set the field value.
		/// </remarks>
		[Browsable(false)]
		public System.Guid AsGuid
		{
			get
			{
				System.Guid __result = default(System.Guid);
				{
					__result = this.GetAsGuid();
				}
				return __result;
			}

			[param: In]
			set
			{
				this.SetAsGuid(value);
			}
		}

		static TGuidField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Db).TypeHandle);
		}

		/// <summary>
		/// TGuidField field class instantiation
		/// </summary>
		/// <remarks>
		/// GuidFieldInfo is the field class instantiating class of <c><see cref="Elrevia.Vcl.TGuidField">TGuidField</see></c> field class.
		/// </remarks>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GuidFieldInfo : Elrevia.Vcl.TStringField.StringFieldFactory
		{
			public GuidFieldInfo()
			{
				FInstanceTypeHandle = typeof(TGuidField).TypeHandle;
				FClassParent = Elrevia.Vcl.TStringField.StringFieldFactory.fk;
			}

			static GuidFieldInfo()
			{
				gy = new Elrevia.Vcl.TGuidField.GuidFieldInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.TGuidField).TypeHandle);
			}

			/// <summary>
			/// Only a size of exactly 38 is accepted, matching the Size set in the constructor and
			/// the default width.
			/// </summary>
			protected internal override void CheckTypeSize(int Value)
			{
				if (Value != 38)
				{
					Elrevia.Vcl.Units.Db.DatabaseError(Elrevia.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Elrevia.Vcl.Units.DBConsts), "Elrevia.Vcl.DBConsts:SInvalidFieldSize"), null);
				}
			}

			public override Object CreateInstance(Component AOwner)
			{
				object __result;
				__result = new TGuidField(AOwner);
				return __result;
			}
		}
	}
}
