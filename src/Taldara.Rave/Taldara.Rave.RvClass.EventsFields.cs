/*
 * Defines script events for report components, a container control that keeps child components in
 * a list, and typed data fields that read values from a data view's active row. A TRaveEvent
 * builds the declaration and footer text around its script body. It runs code at Position through
 * its module owner's Module, pushing its owner and any subclass parameters only on a fresh run, so
 * that a suspended run can resume. TRaveContainerControl creates its child TList on first use and
 * lets SetDepth reorder it. The field classes share one pattern: GetAsString returns NullText for
 * null values, then tries format or true/false text, then the base text, then a raw conversion,
 * while the value getters read bytes at the row's native offset or fall back to converting
 * NullText.
 */
namespace Taldara.Rave
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Taldara.Rave.Units;

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")]
	public partial class TRaveEvent : MarshalByRefObject, IPersistent
	{
		/// <summary>
		/// Copies only Header, Body and Position into another TRaveEvent; the target keeps its own
		/// Name, Owner and ModuleOwner. Any other destination type is handed to the generic
		/// persistent helper.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			if (Dest is TRaveEvent) 
			{
				TRaveEvent Event = (TRaveEvent) Dest;
				Event.Header = Header;
				Event.Body = Body;
				Event.Position = Position;
			} 
			else TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// Forwards to the virtual method so that subclass overrides also apply when called through
		/// IPersistent.
		/// </summary>
		void IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}

		/// <summary>
		/// Meant for DefineParams overrides: hands one parameter by reference to the module's
		/// PushParam, as Execute does for the owner. ModuleOwner and its Module are used without a
		/// check; Execute verifies both before DefineParams runs.
		/// </summary>
		protected internal void DefineParam(ref object Param)
		{
			ModuleOwner.Module.PushParam(ref Param);
		}

		/// <summary>
		/// Builds the script header. Example: an owner named Page1, an event named OnPrint and an
		/// empty ParamSource give the comment "{ Event for Page1.OnPrint }" between line breaks,
		/// then "function Page1_OnPrint(Self: ", then the text RvClass.GetSupportedClass returns
		/// for the owner's class, then ");". Owner must be set.
		/// </summary>
		protected internal virtual string GetDeclaration()
		{
			string Result;
			Result = String.Concat(new string[]{"\r\n{ Event for ", Owner.Name, ".", Name, " }\r\n\r\n", "function ", Owner.Name, "_", Name, "(", "Self: ", RvClass.GetSupportedClass(Owner.ClassType())});
			// ParamSource is called a second time in the else branch, so overrides should return
			// the same text on every call; non-empty text goes after "; " and before the closing
			// ");".
			if (string.IsNullOrEmpty(ParamSource())) 
			{
				Result += ");";
			} 
			else 
			{
				Result = String.Concat(Result, "; ", ParamSource(), ");");
			}
			return Result;
		}

		/// <summary>
		/// Closing line that matches the function name in GetDeclaration, e.g. "end
		/// Page1_OnPrint;".
		/// </summary>
		protected internal virtual string GetFooter()
		{
			string Result;
			Result = String.Concat(new string[]{"end ", Owner.Name, "_", Name, ";"});
			return Result;
		}

		/// <summary>
		/// Default false: unless a subclass overrides this, an event whose script is still
		/// suspended after Execute leads to RaveError.
		/// </summary>
		protected internal virtual bool SuspendValid()
		{
			bool Result;
			Result = false;
			return Result;
		}

		public TRaveEvent() : base()
		{
			TPersistentHelper.Create(this);
		}

		/// <summary>
		/// Runs the event's code and does nothing when either ModuleOwner or its Module is null. A
		/// null FSuspendState means a fresh run; a non-null one means the previous run was
		/// suspended and this call resumes it.
		/// </summary>
		public void Execute()
		{
			if (ModuleOwner != null && ModuleOwner.Module != null) 
			{
				// Parameters are pushed only on a fresh run; a resumed run continues without
				// pushing them again.
				if (FSuspendState == null) 
				{
					// PushParam takes a ref object, so the owner passes through a local and is
					// read back; if the module leaves something other than a TRaveComponent there,
					// the "as" cast sets FOwner to null.
					object ownerParam = FOwner;
					ModuleOwner.Module.PushParam(ref ownerParam);
					FOwner = ownerParam as TRaveComponent;
					// Subclass parameters are pushed after the owner, so the owner always goes
					// first.
					DefineParams();
				}
				// FSuspendState is passed by reference, so the module decides whether it is left
				// set after this call.
				ModuleOwner.Module.Execute(Position, ref FSuspendState);
				// A suspension is accepted only where SuspendValid allows it. Otherwise RaveError
				// is called with the translated message, and FSuspendState stays set, so Suspended
				// still reports true.
				if (FSuspendState != null && (!SuspendValid())) 
				{
					RvDefine.RaveError(RpDefine.Trans("Suspend call not valid in this event."));
				}
			}
		}

		/// <summary>
		/// Hook for subclasses, called on each fresh run right after the owner is pushed; use
		/// DefineParam for each extra parameter.
		/// </summary>
		public virtual void DefineParams()
		{
		}

		/// <summary>
		/// Extra parameter text for the generated declaration; empty means Self is the only
		/// parameter.
		/// </summary>
		public virtual string ParamSource()
		{
			string Result;
			Result = "";
			return Result;
		}

		/// <summary>
		/// True from a suspended run until a later Execute leaves FSuspendState null again.
		/// </summary>
		public bool Suspended()
		{
			bool Result;
			Result = FSuspendState != null;
			return Result;
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveEventClassInfo : ClassRef
		{
			/// <summary>
			/// Class reference for TRaveEvent; it records the instance type handle for the
			/// class-level helpers.
			/// </summary>
			public TRaveEventClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveEvent).TypeHandle;
			}

			/// <summary>
			/// Creates the shared prototype, then forces TRaveEvent's type initializer, which in
			/// turn forces RvClass's.
			/// </summary>
			static TRaveEventClassInfo()
			{
				eventPrototype = new TRaveEvent.TRaveEventClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveEvent).TypeHandle);
			}

			/// <summary>
			/// Unlike the component class references in this file, this one builds an instance with
			/// no owner.
			/// </summary>
			public virtual object NewInstance()
			{
				object Result;
				Result = new TRaveEvent();
				return Result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TRaveComponent Owner
		{
			get
			{
				TRaveComponent Result = FOwner;
				return Result;
			}
			set
			{
				FOwner = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int HeaderSourceLine
		{
			get
			{
				int Result = FHeaderSourceLine;
				return Result;
			}
			set
			{
				FHeaderSourceLine = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int BodySourceLine
		{
			get
			{
				int Result = FBodySourceLine;
				return Result;
			}
			set
			{
				FBodySourceLine = value;
			}
		}

		/// <summary>
		/// Recomputed on every read from Owner, Name and ParamSource; nothing is cached.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Declaration
		{
			get
			{
				string Result;
				Result = GetDeclaration();
				return Result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string Footer
		{
			get
			{
				string Result;
				Result = GetFooter();
				return Result;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Body
		{
			get
			{
				string Result = FBody;
				return Result;
			}
			set
			{
				FBody = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Header
		{
			get
			{
				string Result = FHeader;
				return Result;
			}
			set
			{
				FHeader = value;
			}
		}

		/// <summary>
		/// Execute does nothing until this and its Module are set; DefineParam uses it without a
		/// check.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TRaveProjectItem ModuleOwner
		{
			get
			{
				TRaveProjectItem Result = FModuleOwner;
				return Result;
			}
			set
			{
				FModuleOwner = value;
			}
		}

		/// <summary>
		/// Passed to Module.Execute on every run; AssignTo copies it together with Header and Body.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int Position
		{
			get
			{
				int Result = FPosition;
				return Result;
			}
			set
			{
				FPosition = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string Name
		{
			get
			{
				string Result = FName;
				return Result;
			}
			set
			{
				FName = value;
			}
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void IPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistent.GetOwner()
		{
			return GetOwner();
		}

		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual Elrevia.Vcl.IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The static class functions take the class reference as Self and delegate to
		/// TObjectHelper.
		/// </summary>
		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static string ClassName(TRaveEventClassInfo Self)
		{
			string result = TObjectHelper.ClassName(Self);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static bool ClassNameIs(TRaveEventClassInfo Self, [In]string Name)
		{
			bool result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(TRaveEventClassInfo Self)
		{
			ClassRef result = TObjectHelper.ClassParent(Self);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static System.Type ClassInfo(TRaveEventClassInfo Self)
		{
			System.Type result = TObjectHelper.ClassInfo(Self);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static bool InheritsFrom(TRaveEventClassInfo Self, ClassRef AClass)
		{
			bool result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static MemberInfo MethodAddress(TRaveEventClassInfo Self, [In]string AName)
		{
			MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}

		[Elrevia.Delphi.TMethodAttribute(MethKindEnum.mkClassFunction)]
		public static string MethodName(TRaveEventClassInfo Self, MemberInfo ACode)
		{
			string result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}

		public object FieldAddress([In]string AName)
		{
			object result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Ensures RvClass's type initializer has run before TRaveEvent is first used.
		/// </summary>
		static TRaveEvent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")]
	public partial class TRaveContainerControl : TRaveControl
	{
		/// <summary>
		/// Lets the base class handle the children first, then releases the list. FreeAndNil takes
		/// a ref object, so the list passes through a local, and whatever is left there is cast
		/// back; ChildList ends as null or as a TList.
		/// </summary>
		protected internal override void DestroyChildren()
		{
			base.DestroyChildren();
			if (ChildList != null) 
			{
				object list = ChildList;
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref list);
				ChildList = list as TList;
			}
		}

		/// <summary>
		/// The list is created when the first child is added, so a container with no children has
		/// no list at all.
		/// </summary>
		protected internal override void AddChild(TRaveComponent Value)
		{
			if (ChildList == null) ChildList = new TList();
			ChildList.Add(Value);
		}

		/// <summary>
		/// A container without a list has nothing to remove.
		/// </summary>
		protected internal override void RemoveChild(TRaveComponent Value)
		{
			if (ChildList != null) ChildList.Remove(Value);
		}

		/// <summary>
		/// Returns null instead of throwing when there is no list or the index is outside
		/// 0..Count-1; for example, index 3 of a three-child list gives null.
		/// </summary>
		protected internal override TRaveComponent GetChild(int Index)
		{
			TRaveComponent Result;
			if (ChildList == null || Index < 0 || Index >= ChildList.Count) Result = null;
			else Result = ChildList[Index] as TRaveComponent;
			return Result;
		}

		protected internal override int GetChildCount()
		{
			int Result;
			if (ChildList != null) Result = ChildList.Count;
			else Result = 0;
			return Result;
		}

		/// <summary>
		/// Moves Control within the child list: Adjustment 1 sends it to index 0, 2 moves it one
		/// place earlier, 3 one place later, and any other value sends it to the last index.
		/// ChildList is used without a null check, so the list must already exist.
		/// </summary>
		protected internal override void SetDepth(TRaveComponent Control, int Adjustment)
		{
			int Destination;
			TList L = ChildList;
			int Source = L.IndexOf(Control);
			switch (Adjustment) 
			{
				case 1: 
					Destination = 0;
					break;
				case 2: 
					Destination = Source - 1;
					break;
				case 3: 
					Destination = Source + 1;
					break;
				default:
					Destination = L.Count - 1;
					break;
			}

			// Skips the move when the control is not in the list (Source -1), when the target
			// falls outside the list (moving index 0 earlier gives -1), or when the position would
			// not change.
			if (Source >= 0 && Destination >= 0 && Destination < L.Count && Source != Destination) 
			{
				// The target is computed before removal and still lands correctly. Example: in
				// [A,B,C,D] with B at 1, Adjustment 3 gives Destination 2; deleting B leaves
				// [A,C,D], and inserting at 2 gives [A,C,B,D]. In the last-index case, Destination
				// 3 equals the shortened count, so Insert appends.
				L.Delete(Source);
				L.Insert(Destination, Control);
				// Only a TRaveControl child causes Invalidate; other components are reordered
				// without it.
				if (Control is TRaveControl) Invalidate();
			}
		}

		public TRaveContainerControl(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Assigning the style replaces whatever the base constructor stored there.
			FControlStyle = TRaveComponentStyleSet.rcsContainer;
		}
		static TRaveContainerControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveContainerControlClassInfo : TRaveControl.cs
		{
			public TRaveContainerControlClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveContainerControl).TypeHandle;
				FClassParent = TRaveControl.cs.ss;
			}

			/// <summary>
			/// Creates the prototype, then forces TRaveContainerControl's static constructor, which
			/// forces RvClass's.
			/// </summary>
			static TRaveContainerControlClassInfo()
			{
				containerControlPrototype = new TRaveContainerControl.TRaveContainerControlClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveContainerControl).TypeHandle);
			}

			/// <summary>
			/// Builds a container owned by AOwner.
			/// </summary>
			public override object NewInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveContainerControl(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveStringField : TRaveDataField
	{
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtString;
			return Result;
		}

		/// <summary>
		/// Null values show NullText. Otherwise the base text is used, and only when it is empty is
		/// the string read directly from the parent view's active row at DataIndex. Parent must be
		/// a TRaveBaseDataView, or the cast throws InvalidCastException.
		/// </summary>
		protected internal override string GetAsString()
		{
			string Result;
			if (IsNull) Result = NullText;
			else
			{
				Result = base.GetAsString();
				if (string.IsNullOrEmpty(Result)) Result = ((TRaveBaseDataView) Parent).ActiveDataRow().GetNativeStr(DataIndex);
			}
			return Result;
		}
		/// <summary>
		/// Each field class forces RvDataField's type initializer before its first use.
		/// </summary>
		static TRaveStringField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveStringField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveStringFieldClassInfo : TRaveDataField.DataFieldFactory
		{
			public TRaveStringFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveStringField).TypeHandle;
				FClassParent = TRaveDataField.DataFieldFactory.wg;
			}

			static TRaveStringFieldClassInfo()
			{
				stringFieldPrototype = new TRaveStringField.TRaveStringFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveStringField).TypeHandle);
			}

			/// <summary>
			/// Builds a TRaveStringField owned by AOwner.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveStringField(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveIntegerField : TRaveFormattedField
	{
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtInteger;
			return Result;
		}

		/// <summary>
		/// Order of choice: NullText for null values, then DisplayFormat applied through
		/// FormatFloat to the integer, then the base text, then IntToStr. A non-empty DisplayFormat
		/// therefore wins over any base text.
		/// </summary>
		protected internal override string GetAsString()
		{
			string Result;
			if (IsNull) Result = NullText;
			else if (!string.IsNullOrEmpty(DisplayFormat)) Result = Elrevia.Vcl.Units.SysUtils.FormatFloat(DisplayFormat, AsInteger);
			else
			{
				Result = base.GetAsString();
				if (string.IsNullOrEmpty(Result)) Result = Elrevia.Vcl.Units.SysUtils.IntToStr(AsInteger);
			}
			return Result;
		}

		/// <summary>
		/// GetNativePtr gives the field's byte offset into the row's DataPtr. A positive offset
		/// reads four bytes there with BitConverter in the machine's byte order. Zero or less means
		/// no native value, and NullText is converted instead with 0 as the default, so a NullText
		/// of "abc" yields 0.
		/// </summary>
		protected internal override int GetAsInteger()
		{
			int Ptr = ((TRaveBaseDataView) Parent).ActiveDataRow().GetNativePtr(DataIndex);
			int Result;
			if (Ptr > 0) Result = System.BitConverter.ToInt32(((TRaveBaseDataView) Parent).ActiveDataRow().DataPtr, Ptr);
			else Result = Elrevia.Vcl.Units.SysUtils.StrToIntDef(NullText, 0);
			return Result;
		}

		/// <summary>
		/// The Int64, float and currency getters widen AsInteger, so they share its offset read and
		/// its NullText fallback.
		/// </summary>
		protected internal override long GetAsInt64()
		{
			long Result = AsInteger;
			return Result;
		}

		[return: Elrevia.Delphi.Extended]
		protected internal override double GetAsFloat()
		{
			double Result = AsInteger;
			return Result;
		}

		protected internal override Elrevia.Delphi.Currency GetAsCurrency()
		{
			Elrevia.Delphi.Currency Result = (Elrevia.Delphi.Currency) AsInteger;
			return Result;
		}
		static TRaveIntegerField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveIntegerField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class TRaveIntegerFieldClassInfo : TRaveFormattedField.TRaveFormattedFieldClassInfo
		{
			public TRaveIntegerFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveIntegerField).TypeHandle;
				FClassParent = TRaveFormattedField.TRaveFormattedFieldClassInfo.formattedFieldPrototype;
			}

			static TRaveIntegerFieldClassInfo()
			{
				integerFieldPrototype = new TRaveIntegerField.TRaveIntegerFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveIntegerField).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveIntegerField(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public abstract partial class TRaveFormattedField : TRaveDataField
	{
		/// <summary>
		/// Format string used by the integer, float and currency subclasses; when it is empty they
		/// use their default conversion.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string DisplayFormat
		{
			get
			{
				string Result = FDisplayFormat;
				return Result;
			}
			set
			{
				FDisplayFormat = value;
			}
		}
		static TRaveFormattedField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveFormattedField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveFormattedFieldClassInfo : TRaveDataField.DataFieldFactory
		{
			public TRaveFormattedFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveFormattedField).TypeHandle;
				FClassParent = TRaveDataField.DataFieldFactory.wg;
			}

			static TRaveFormattedFieldClassInfo()
			{
				formattedFieldPrototype = new TRaveFormattedField.TRaveFormattedFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveFormattedField).TypeHandle);
			}

			/// <summary>
			/// Always returns null: the class is abstract, so only its subclasses build instances.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = null;
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveBooleanField : TRaveDataField
	{
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtBoolean;
			return Result;
		}

		/// <summary>
		/// For a true value, a non-empty TextTrue replaces the base text; otherwise the base text
		/// is kept, or "True" if it is empty. False values work the same way with TextFalse and
		/// "False". Example: with TextTrue "Yes", a true value gives "Yes" even when the base text
		/// is "1".
		/// </summary>
		protected internal override string GetAsString()
		{
			string Result;
			if (IsNull) Result = NullText;
			else
			{
				Result = base.GetAsString();
				if (AsBoolean)
				{
					if (string.IsNullOrEmpty(TextTrue))
					{
						if (string.IsNullOrEmpty(Result)) Result = "True";
					}
					else Result = TextTrue;
				}
				else
				{
					if (string.IsNullOrEmpty(TextFalse))
					{
						if (string.IsNullOrEmpty(Result)) Result = "False";
					}
					else Result = TextFalse;
				}
			}
			return Result;
		}

		/// <summary>
		/// A positive native offset reads one byte with BitConverter.ToBoolean, where any non-zero
		/// byte is true. Without native data, the value is true only when TextTrue is non-empty and
		/// NullText equals it (e.g. both "Yes"); otherwise it is false.
		/// </summary>
		protected internal override bool GetAsBoolean()
		{
			int Ptr = ((TRaveBaseDataView) Parent).ActiveDataRow().GetNativePtr(DataIndex);
			bool Result;
			if (Ptr > 0) Result = System.BitConverter.ToBoolean(((TRaveBaseDataView) Parent).ActiveDataRow().DataPtr, Ptr);
			else Result = !string.IsNullOrEmpty(TextTrue) && NullText == TextTrue;
			return Result;
		}

		[System.ComponentModel.Browsable(true)]
		public string TextTrue
		{
			get
			{
				string Result = FTextTrue;
				return Result;
			}
			set
			{
				FTextTrue = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string TextFalse
		{
			get
			{
				string Result = FTextFalse;
				return Result;
			}
			set
			{
				FTextFalse = value;
			}
		}
		static TRaveBooleanField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveBooleanField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveBooleanFieldClassInfo : TRaveDataField.DataFieldFactory
		{
			public TRaveBooleanFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveBooleanField).TypeHandle;
				FClassParent = TRaveDataField.DataFieldFactory.wg;
			}

			static TRaveBooleanFieldClassInfo()
			{
				booleanFieldPrototype = new TRaveBooleanField.TRaveBooleanFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveBooleanField).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveBooleanField(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveFloatField : TRaveFormattedField
	{
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtFloat;
			return Result;
		}

		/// <summary>
		/// Same order of choice as the integer field, using FormatFloat with DisplayFormat, or
		/// FloatToStr on AsFloat.
		/// </summary>
		protected internal override string GetAsString()
		{
			string Result;
			if (IsNull) Result = NullText;
			else if (!string.IsNullOrEmpty(DisplayFormat)) Result = Elrevia.Vcl.Units.SysUtils.FormatFloat(DisplayFormat, AsFloat);
			else
			{
				Result = base.GetAsString();
				if (string.IsNullOrEmpty(Result)) Result = Elrevia.Vcl.Units.SysUtils.FloatToStr(AsFloat);
			}
			return Result;
		}

		/// <summary>
		/// Math.Round uses its default midpoint rule, which rounds halves to even, so 2.5 gives 2
		/// and 3.5 gives 4; the Int64 getter rounds the same way.
		/// </summary>
		protected internal override int GetAsInteger()
		{
			int Result = (int) Math.Round(AsFloat);
			return Result;
		}

		protected internal override long GetAsInt64()
		{
			long Result = (long) Math.Round(AsFloat);
			return Result;
		}

		[return: Elrevia.Delphi.Extended]
		protected internal override double GetAsFloat()
		{
			// A positive offset copies ten bytes from DataPtr starting there and converts them
			// with ExtendedAsBytesToDouble; Array.Copy throws if fewer than ten bytes remain.
			// Without native data, NullText is converted with 0 as the default.
			int Ptr = ((TRaveBaseDataView) Parent).ActiveDataRow().GetNativePtr(DataIndex);
			double Result;
			if (Ptr > 0)
			{
				byte[] Ext = new byte[10];
				Array.Copy(((TRaveBaseDataView) Parent).ActiveDataRow().DataPtr, Ptr, Ext, 0, 10);
				Result = Elrevia.Delphi.Units.System.ExtendedAsBytesToDouble(Ext);
			}
			else Result = Elrevia.Vcl.Units.SysUtils.StrToFloatDef(NullText, 0);
			return Result;
		}

		/// <summary>
		/// The currency value is derived from AsFloat, not read separately from the row.
		/// </summary>
		protected internal override Elrevia.Delphi.Currency GetAsCurrency()
		{
			Elrevia.Delphi.Currency Result = (Elrevia.Delphi.Currency) AsFloat;
			return Result;
		}
		static TRaveFloatField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveFloatField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveFloatFieldClassInfo : TRaveFormattedField.TRaveFormattedFieldClassInfo
		{
			public TRaveFloatFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveFloatField).TypeHandle;
				FClassParent = TRaveFormattedField.TRaveFormattedFieldClassInfo.formattedFieldPrototype;
			}

			static TRaveFloatFieldClassInfo()
			{
				floatFieldPrototype = new TRaveFloatField.TRaveFloatFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveFloatField).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveFloatField(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveCurrencyField : TRaveFormattedField
	{
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtCurrency;
			return Result;
		}

		/// <summary>
		/// Like the other formatted fields, but DisplayFormat goes through FormatCurr, and the
		/// fallback is CurrToStr on AsCurrency.
		/// </summary>
		protected internal override string GetAsString()
		{
			string Result;
			if (IsNull) Result = NullText;
			else if (!string.IsNullOrEmpty(DisplayFormat)) Result = Elrevia.Vcl.Units.SysUtils.FormatCurr(DisplayFormat, AsCurrency);
			else
			{
				Result = base.GetAsString();
				if (string.IsNullOrEmpty(Result)) Result = Elrevia.Vcl.Units.SysUtils.CurrToStr(AsCurrency);
			}
			return Result;
		}

		/// <summary>
		/// The integer getters use Currency.op_Trunc instead of the Math.Round used by the float
		/// field; the int result is narrowed from the Int64 value with a cast.
		/// </summary>
		protected internal override int GetAsInteger()
		{
			int Result = (int) Elrevia.Delphi.Currency.op_Trunc(AsCurrency);
			return Result;
		}

		protected internal override long GetAsInt64()
		{
			long Result = Elrevia.Delphi.Currency.op_Trunc(AsCurrency);
			return Result;
		}

		[return: Elrevia.Delphi.Extended]
		protected internal override double GetAsFloat()
		{
			double Result = (double) AsCurrency;
			return Result;
		}

		/// <summary>
		/// A positive offset copies eight bytes from DataPtr and builds the value with
		/// Currency.FromBytes; otherwise NullText is converted with zero as the default.
		/// </summary>
		protected internal override Elrevia.Delphi.Currency GetAsCurrency()
		{
			int Ptr = ((TRaveBaseDataView) Parent).ActiveDataRow().GetNativePtr(DataIndex);
			Elrevia.Delphi.Currency Result;
			if (Ptr > 0)
			{
				byte[] Curr = new byte[8];
				Array.Copy(((TRaveBaseDataView) Parent).ActiveDataRow().DataPtr, Ptr, Curr, 0, 8);
				Result = Elrevia.Delphi.Currency.FromBytes(Curr);
			}
			else Result = Elrevia.Vcl.Units.SysUtils.StrToCurrDef(NullText, (Elrevia.Delphi.Currency) 0d);
			return Result;
		}
		static TRaveCurrencyField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveCurrencyField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveCurrencyFieldClassInfo : TRaveFormattedField.TRaveFormattedFieldClassInfo
		{
			public TRaveCurrencyFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveCurrencyField).TypeHandle;
				FClassParent = TRaveFormattedField.TRaveFormattedFieldClassInfo.formattedFieldPrototype;
			}

			static TRaveCurrencyFieldClassInfo()
			{
				currencyFieldPrototype = new TRaveCurrencyField.TRaveCurrencyFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveCurrencyField).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveCurrencyField(AOwner);
				return Result;
			}
		}
	}

	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvDataField")]
	public partial class TRaveBCDField : TRaveCurrencyField
	{
		/// <summary>
		/// Only the reported data type changes; reading and formatting come from
		/// TRaveCurrencyField, so the row's native value is read as the same eight currency bytes.
		/// </summary>
		protected internal override TRPDataType GetDataType()
		{
			TRPDataType Result;
			Result = TRPDataType.dtBCD;
			return Result;
		}
		static TRaveBCDField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
		}

		public TRaveBCDField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TRaveBCDFieldClassInfo : TRaveCurrencyField.TRaveCurrencyFieldClassInfo
		{
			/// <summary>
			/// Its parent is the currency class prototype, not the formatted field prototype that
			/// the other numeric fields use.
			/// </summary>
			public TRaveBCDFieldClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TRaveBCDField).TypeHandle;
				FClassParent = TRaveCurrencyField.TRaveCurrencyFieldClassInfo.currencyFieldPrototype;
			}

			static TRaveBCDFieldClassInfo()
			{
				bcdFieldPrototype = new TRaveBCDField.TRaveBCDFieldClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveBCDField).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				Result = new TRaveBCDField(AOwner);
				return Result;
			}
		}
	}
}
