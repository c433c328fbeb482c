/*
 * Declares the native bindings for a report designer, plus the managed callbacks that run when the
 * designer saves. All seven bindings use the same InvokeFunc entry point. They differ only in
 * which static pointer field is passed first and in the arguments that follow it. The two
 * callbacks get a data pointer that they treat as a GCHandle to a TRvProject. Each one reloads
 * that project from the bytes it is handed and then raises the project's save or save-as event.
 */
namespace Taldara.Rave.Units;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed class RpRave {
    public static IntPtr RaveCreatePtr;
    public static IntPtr DesignerCreatePtr;
    public static IntPtr DesignerLoadPtr;
    public static IntPtr DesignerShowPtr;
    public static IntPtr DesignerSavePtr;
    public static IntPtr DesignerFreePtr;
    public static IntPtr RaveFreePtr;
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void RaveCreate(IntPtr FuncPtr,IntPtr RVInfo,[THandle] IntPtr AppHandle);
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void DesignerCreate(IntPtr FuncPtr,IntPtr Data,TRaveDesignerSaveCallbackProc SaveCallback,TRaveDesignerSaveCallbackProc SaveAsCallback);
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void DesignerLoad(IntPtr FuncPtr,byte[] Buf,int Size);
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void DesignerShow(IntPtr FuncPtr);
    /// <summary>
    /// Returns a bool and passes Buf and Size by ref, so results come back through those two
    /// variables rather than through a managed array.
    /// </summary>
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern bool DesignerSave(IntPtr FuncPtr,ref IntPtr Buf,ref int Size);
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void DesignerFree(IntPtr FuncPtr);
    [DllImport("invoke.dll", CharSet = CharSet.Ansi, EntryPoint = "InvokeFunc")] public static extern void RaveFree(IntPtr FuncPtr);
    internal static IntPtr RaveModule = IntPtr.Zero;
    /// <summary>
    /// Forces the class constructors of the listed units to run first, so their static state is set
    /// up before InitRaveModule is called at the end.
    /// </summary>
    static RpRave()
    {
        RuntimeHelpers.RunClassConstructor(typeof(RpRave).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RpDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDefine).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvUtil).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCmHuff).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDirectDataView).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDataField).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvSecurity).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDatabase).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDriverDataView).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvDataLink).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsStd).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsRpt).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsDraw).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsData).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RvCsBars).TypeHandle);
        RpRave.InitRaveModule();
    }
    /// <summary>
    /// Data must be an IntPtr made from a GCHandle whose Target is a TRvProject; a target of
    /// another type makes the cast throw. The Size bytes at Buf are copied into a managed array and
    /// written to a memory stream. The stream is rewound to position 0 so LoadFromStream reads from
    /// the first byte. The stream is freed in the finally block. If loading throws, the exception
    /// leaves the method and FOnDesignerSave is not raised.
    /// </summary>
    internal static void RaveSaveCallback(IntPtr Buf,int Size,IntPtr Data)
    {
        TMemoryStream F = default;
        TRvProject MyProject = ((TRvProject)((GCHandle)Data).Target);
        F=new TMemoryStream();
        byte[] Buffer = default;
        try{{
            // With Size 0 the array is empty, nothing is written, and the project is loaded from
            // an empty stream.
            Buffer=new byte[System.Math.Max(Size, 0)];
            Marshal.Copy(Buf, Buffer, 0, (int)Size);
            ((TStream)F).Write(Buffer, 0, (int)Size);
            ((TStream)F).Position=0;
            MyProject.LoadFromStream((TStream)F);
        }}
        finally{((TStream)F).Free();}
        if (MyProject.FOnDesignerSave != null) {
            MyProject.FOnDesignerSave.Invoke(((object)MyProject));
        }
    }
    /// <summary>
    /// Performs the same reload as RaveSaveCallback and differs only in raising FOnDesignerSaveAs,
    /// with the project as sender.
    /// </summary>
    internal static void RaveSaveAsCallback(IntPtr Buf,int Size,IntPtr Data)
    {
        TMemoryStream F = default;
        TRvProject MyProject = ((TRvProject)((GCHandle)Data).Target);
        F=new TMemoryStream();
        byte[] Buffer = default;
        try{{
            Buffer=new byte[System.Math.Max(Size, 0)];
            Marshal.Copy(Buf, Buffer, 0, (int)Size);
            ((TStream)F).Write(Buffer, 0, (int)Size);
            ((TStream)F).Position=0;
            MyProject.LoadFromStream((TStream)F);
        }}
        finally{((TStream)F).Free();}
        if (MyProject.FOnDesignerSaveAs != null) {
            MyProject.FOnDesignerSaveAs.Invoke(((object)MyProject));
        }
    }
    /// <summary>
    /// Has no body, so calling it from outside only makes sure the static constructor above has
    /// run.
    /// </summary>
    public static void InitRaveModule() {}
}
