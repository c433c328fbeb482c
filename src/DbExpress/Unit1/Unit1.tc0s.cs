/*
 * Class reference for TForm1: the single shared instance, e, records the form's type and parent
 * reference. Its two overridden factory methods build TForm1 objects for callers such as
 * CreateForm.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Unit1
{
    public partial class TForm1
    {
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaClass
			: Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>The class reference of TForm1 that Main hands to CreateForm.</summary>
			public static MetaClass e;

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TForm1).TypeHandle;
				FClassParent = Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			static MetaClass()
			{
				// e is created before TForm1's own static constructor runs.
				e = new TForm1.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
			}

			#region Methods
			/// <summary>
			/// This factory maps to the owner-only constructor, and the next one maps to CreateNew.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TForm1(AOwner);
			}
			public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 Flags)
			{
				return new TForm1(AOwner, Dummy, Flags);
			}
			#endregion
		}
    }
}
