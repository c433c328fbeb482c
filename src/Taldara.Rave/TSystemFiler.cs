/*
 * Holds the output settings for a report written to a file or stream and pushes them onto a report
 * engine before it runs. InitFiler is the hand-off: the ignore flag goes to any TBaseReport, while
 * accuracy, file name, status text and stream settings reach only a TRvNDRWriter. In the default
 * memory mode the filer creates the memory stream itself and keeps it in Stream, so callers read
 * the output from Stream after the report has run with that writer. The status lines belong to the
 * filer and are freed by Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
[Elrevia.Delphi.TUnitName("Taldara.Rave.RpSystem")]
public partial class TSystemFiler : MarshalByRefObject, IDisposable, IPersistent 
{
    /// <summary>
    /// Copies the given lines into the list the constructor created instead of keeping the caller's
    /// list, so the filer keeps owning a single list and Dispose frees only that one.
    /// </summary>
    protected internal void SetStatusText(TStrings Value)
    {
        FStatusText.Assign(Value);
    }
    public TSystemFiler() 
	{
        TPersistentHelper.Create(this);
		FAccuracyMethod = TAccuracyMethod.amPositioning;
		FFileName = "";
		FStatusFormat = RpDefine.Trans("Generating page %p");
		FStatusText = new TStringList();
		FStreamMode = TStreamMode.smMemory;
        FStream = null;
    }

	public virtual void Dispose()
	{
        // The Disposed_ guard makes a second Dispose call do nothing. FreeAndNil takes an
        // object-typed ref, so the list goes through a local and the result is cast back into the
        // field.
        if (!Disposed_)
		{
			object StatusTextObj = FStatusText;
			SysUtils.FreeAndNil(ref StatusTextObj);
			FStatusText = StatusTextObj as TStrings;
			Disposed_ = true;
		}
	}

	public void InitFiler(TBaseReport BaseReport)
	{
		// IgnoreRPTF is applied to every report type; everything below applies only when the
		// report is a TRvNDRWriter.
		BaseReport.IgnoreRPTF = IgnoreRPTF;
		if ((object)BaseReport is TRvNDRWriter)
		{
			TRvNDRWriter Device = ((TRvNDRWriter)(object)(BaseReport));
			Device.AccuracyMethod = FAccuracyMethod;
			Device.FileName = FFileName;
			Device.StatusFormat = FStatusFormat;
			Device.StatusText = FStatusText;
			// Memory mode is not passed to the device as such: the device is switched to user mode
			// and given a new TMemoryStream that the filer also keeps in FStream, so each call in
			// this mode replaces FStream. Any other mode is passed through along with whatever
			// FStream already holds, which may be null or a stream set through the Stream
			// property.
			if (FStreamMode == TStreamMode.smMemory)
			{
				Device.StreamMode = TStreamMode.smUser;
				FStream = new TMemoryStream();
			}
			else
				Device.StreamMode = FStreamMode;
			Device.Stream = FStream;
		}
	}

	[Browsable(false)]
	public TStream Stream
	{
		get { TStream result = FStream;  return result; }
		set { FStream = value; }
	}

	[Browsable(false)]
	public bool IgnoreRPTF
	{
		get { bool result = FIgnoreRPTF; return result; }
		set { FIgnoreRPTF = value; }
	}

	[DefaultValue(TAccuracyMethod.amPositioning)]
	[Browsable(true)]
	public TAccuracyMethod AccuracyMethod
	{
		get { TAccuracyMethod result = FAccuracyMethod; return result; }
		set { FAccuracyMethod = value; }
	}

	[Browsable(true), TFileName] 
	public string FileName
	{
		[return: TFileName]
		get { string result = FFileName; return result; }
		[param: TFileName]
		set { FFileName = value; }
	}

	[Browsable(true)]
	public string StatusFormat
	{
		get { string result = FStatusFormat; return result; }
		set { FStatusFormat = value; }
	}

	[Browsable(true)]
	public TStrings StatusText
	{
		get { TStrings result = FStatusText; return result; }
		set { SetStatusText(value); }
	}

	[DefaultValue(TStreamMode.smMemory)]
	[Browsable(true)]
	public TStreamMode StreamMode
	{
		get { TStreamMode result = FStreamMode; return result; }
		set { FStreamMode = value; }
	}

    protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
    /// <summary>
    /// The explicit interface members forward to the protected virtual ones, so subclass overrides
    /// are also reached through IPersistent.
    /// </summary>
    void IPersistent.AssignTo(MarshalByRefObject Dest) { this.AssignTo(Dest); }

    protected internal virtual void DefineProperties(TFiler Filer) { TPersistentHelper.DefineProperties(this, Filer); }
    void IPersistent.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }

    protected internal virtual MarshalByRefObject GetOwner() { return TPersistentHelper.GetOwner(this); }
    MarshalByRefObject IPersistent.GetOwner() { return this.GetOwner(); }

    static TSystemFiler()
    {
        // Forces the static constructor of the RpSystem unit type to run before this class is
        // first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
    }

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class FilerClassRef : Elrevia.Delphi.ClassRef
    {
        public FilerClassRef() : base() { FInstanceTypeHandle = typeof(TSystemFiler).TypeHandle; }
        static FilerClassRef()
        {
            st = new TSystemFiler.FilerClassRef();
            // Also runs TSystemFiler's static constructor, and through it RpSystem's, when this
            // reference type is first touched.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSystemFiler).TypeHandle);
        }
        public virtual object CreateFiler() { object result = new TSystemFiler(); return result; }
    } 

    #region Elrevia Helper Methods

    public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
    public virtual string GetNamePath() { return TPersistentHelper.GetNamePath(this); }
    public virtual IDesignerNotify GetRootDesigner() { return TPersistentHelper.GetRootDesigner(this); }

    public void Free() {TObjectHelper.Free(this);}
    public ClassRef ClassType() { return TObjectHelper.ClassType(this); }
    /// <summary>
    /// These class-level helpers take the class reference as an explicit Self argument and forward
    /// it to TObjectHelper, so no instance is needed.
    /// </summary>
    [TMethod(4u)] 
    public static string ClassName(TSystemFiler.FilerClassRef Self) { return TObjectHelper.ClassName(Self); }
    [TMethod(4u)] 
    public static bool ClassNameIs(TSystemFiler.FilerClassRef Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethod(4u)] 
    public static ClassRef ClassParent(TSystemFiler.FilerClassRef Self) { return TObjectHelper.ClassParent(Self); }
    [TMethod(4u)] 
    public static System.Type ClassInfo(TSystemFiler.FilerClassRef Self) { return TObjectHelper.ClassInfo(Self); }
    [TMethod(4u)]
    public static bool InheritsFrom(TSystemFiler.FilerClassRef Self, ClassRef AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethod(4u)] 
    public static System.Reflection.MemberInfo MethodAddress(TSystemFiler.FilerClassRef Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
    [TMethod(4u)] 
    public static string MethodName(TSystemFiler.FilerClassRef Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

    public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

    #endregion
}
}
