/*
 * Defines a PostNet bar code component whose height stays at 0.125 whatever value is assigned. A
 * TRPBarsPostNet object, created without an owner, does the bar work. The component republishes
 * Height, Text and PrintReadable and starts with readable text off, auto-sizing on and a width of
 * 0.5. A nested class-reference type builds new instances, and static constructors chain into
 * RvCsBars.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	/// <summary>
	/// RavePostNetBarCode - implements TRavePostNetBarCode
	/// </summary>
	[TUnitName("Taldara.Rave.RvCsBars")]
	public partial class TRavePostNetBarCode : TRaveBaseBarCode
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class ih : TRaveBaseBarCode.ii
		{
			public ih()
				: base()
			{
				FInstanceTypeHandle = typeof(TRavePostNetBarCode).TypeHandle;
				FClassParent = TRaveBaseBarCode.ii.yf;
			}
			static ih()
			{
				// Stores the single instance in ye, then forces TRavePostNetBarCode's static
				// constructor.
				ye = new TRavePostNetBarCode.ih();
				RuntimeHelpers.RunClassConstructor(typeof(TRavePostNetBarCode).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				object result;
				result = new TRavePostNetBarCode(AOwner);
				return result;
			}
		}

		[Browsable(true)]
		[DefaultValue((short) 0)]
		new public bool PrintReadable
		{
			get
			{
				bool result;
				result = base.PrintReadable;
				return result;
			}
			set
			{
				base.PrintReadable = value;
			}
		}
		[Browsable(true)]
		new public double Height
		{
			get
			{
				double result;
				result = base.Height;
				return result;
			}
			// Goes through the overridden SetHeight instead of the base property, so every
			// assignment ends at the fixed value.
			set
			{
				SetHeight(value);
			}
		}
		[Browsable(true)]
		new public string Text
		{
			get
			{
				string result;
				result = base.Text;
				return result;
			}
			set
			{
				base.Text = value;
			}
		}
		protected internal override TRPBarsBase CreateBarCodeClass()
		{
			TRPBarsBase result;
			result = new TRPBarsPostNet(null);
			return result;
		}

		/// <summary>
		/// Ignores Value. Setting 2 or 0 both leave the height at 0.125, including calls made from
		/// base-class code.
		/// </summary>
		protected internal override void SetHeight(double Value)
		{
			base.SetHeight(0.125);
		}

		public TRavePostNetBarCode(Component AOwner)
			: base(AOwner)
		{
			PrintReadable = false;
			AutoSize = true;
			// This assignment also passes through SetHeight, so it only restates the fixed value.
			Height = 0.125;
			Width = 0.5;
		}

		static TRavePostNetBarCode()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvCsBars).TypeHandle);
		}
	}
}
