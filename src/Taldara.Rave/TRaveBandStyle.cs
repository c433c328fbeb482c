/*
 * Keeps a band's print location set and print occurrence set as a persistable value, and copies
 * both through AssignTo. The persistence and object-identity calls are passed on to the shared
 * helper classes. Explicit interface members forward to the protected virtual methods, so the
 * helper reaches any override. The nested metaclass builds instances with the parameterless
 * constructor. When it is first touched, it forces the class constructors of the style type and of
 * the RvCsRpt unit to run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave;
using _TClass = Elrevia.Delphi.b;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvCsRpt")]
	public partial class TRaveBandStyle : MarshalByRefObject, IPersistentHelper
	{
		/// <summary>
		/// Copies both sets directly only when the destination is another band style; any other
		/// destination type goes to the shared helper's AssignTo.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TRaveBandStyle)
			{
				((TRaveBandStyle)(Dest)).FPrintLoc = FPrintLoc;
				((TRaveBandStyle)(Dest)).FPrintOcc = FPrintOcc;
			}
			else
				TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// Interface entry point; forwarding to the virtual method keeps any override in effect
		/// when the helper calls through the interface.
		/// </summary>
		void IPersistentHelper.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		/// <summary>
		/// Registers with the persistence helper first, then starts with an empty location set and
		/// poFirst as the occurrence.
		/// </summary>
		public TRaveBandStyle()
		{
			TPersistentHelper.Create(this);
			FPrintLoc = default(Taldara.Rave.TBandPrintLocSet);
			FPrintOcc = TBandPrintOccSet.poFirst;
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TBandPrintLocSet PrintLoc
		{
			get
			{
				TBandPrintLocSet result = FPrintLoc;
				return result;
			}
			set
			{
				FPrintLoc = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public TBandPrintOccSet PrintOcc
		{
			get
			{
				TBandPrintOccSet result = FPrintOcc;
				return result;
			}
			set
			{
				FPrintOcc = value;
			}
		}

		/// <summary>
		/// Adds no filer properties of its own, so filing falls through to the helper's handling.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void IPersistentHelper.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject result = TPersistentHelper.GetOwner(this);
			return result;
		}

		MarshalByRefObject IPersistentHelper.GetOwner()
		{
			MarshalByRefObject result = GetOwner();
			return result;
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			string result = TPersistentHelper.GetNamePath(this);
			return result;
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result = TPersistentHelper.GetRootDesigner(this);
			return result;
		}

		/// <summary>
		/// Frees through the object helper rather than through a destructor of this class.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasType(typeof(_TClass))]
		public _TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-level methods take the metaclass as an explicit Self argument and hand it to the
		/// object helper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TRaveBandStyle.MetaTRaveBandStyle Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TRaveBandStyle.MetaTRaveBandStyle Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(_TClass))]
		public static _TClass ClassParent(TRaveBandStyle.MetaTRaveBandStyle Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(TRaveBandStyle.MetaTRaveBandStyle Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TRaveBandStyle.MetaTRaveBandStyle Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TRaveBandStyle.MetaTRaveBandStyle Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TRaveBandStyle.MetaTRaveBandStyle Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			object result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the RvCsRpt unit's class constructor to run before any member of this type is
		/// used.
		/// </summary>
		static TRaveBandStyle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvCsRpt).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTRaveBandStyle : _TClass
		{
			public MetaTRaveBandStyle()
			{
				FInstanceTypeHandle = typeof(TRaveBandStyle).TypeHandle;
			}

			/// <summary>
			/// Sets Instance first, then triggers the style type's class constructor, which in turn
			/// runs the RvCsRpt unit's.
			/// </summary>
			static MetaTRaveBandStyle()
			{
				Instance = new Taldara.Rave.TRaveBandStyle.MetaTRaveBandStyle();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveBandStyle).TypeHandle);
			}

			/// <summary>
			/// Takes no owner: the style is built with its parameterless constructor.
			/// </summary>
			public virtual object CreateInstance()
			{
				return new TRaveBandStyle();
			}
		}
	}
}
