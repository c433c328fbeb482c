/*
 * Keeps the project's shared modules and looks them up by name. It reads and writes them as one
 * block of the project stream: an int count, then each module's byte size and bytes. LoadModules
 * rebuilds each module through RvClass.CreateRaveModule, and SaveModules writes the output of each
 * SaveToStream in the same layout. Dispose disposes the modules still held.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// The project's library of shared modules (RvClass): found by name, stored in the project
    /// stream after its header as a count and, per module, its size and bytes.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRaveModuleManager : IDisposable
    {
        protected internal TRaveProjectManager FProject;
        protected internal TList FModuleList = new TList();

        public TRaveModuleManager(TRaveProjectManager AProject)
        {
            FProject = AProject;
        }

        public TRaveModule FindModule(string ModuleName)
        {
            for (int I = 0; I < FModuleList.Count; I++)
            {
                TRaveModule Module = (TRaveModule)FModuleList.get_Items(I);
                // Names match without regard to case, and when two modules share a name the first
                // one added wins.
                if (string.Equals(Module.ModuleName, ModuleName, StringComparison.OrdinalIgnoreCase))
                    return Module;
            }
            return null;
        }

        /// <summary>
        /// A missing module is not created; null comes back just as from FindModule.
        /// </summary>
        public TRaveModule GetModule(string ModuleName)
        {
            return FindModule(ModuleName);
        }

        public void ReleaseModule(TRaveModule Module)
        {
            // The module is only removed from the list; it is not disposed here, and Dispose no
            // longer reaches it.
            FModuleList.Remove(Module);
        }

        public void LoadModules(TStreamHelper StreamHelper)
        {
            int Count = 0;
            StreamHelper.Read(ref Count);
            for (int I = 0; I < Count; I++)
            {
                int Size = 0;
                StreamHelper.Read(ref Size);
                byte[] Buffer = new byte[Size];
                StreamHelper.Read(ref Buffer, Size);
                TMemoryStream Stream = new TMemoryStream();
                Stream.Write(Buffer, Size);
                Stream.Position = 0;
                TRaveModule Module = RvClass.CreateRaveModule(Stream, FProject, null);
                // A module that cannot be built is skipped, so a count of 3 with one failure
                // leaves 2 modules in the list.
                if (Module != null)
                    FModuleList.Add(Module);
            }
        }

        public void SaveModules(TStreamHelper StreamHelper)
        {
            StreamHelper.Write(FModuleList.Count);
            for (int I = 0; I < FModuleList.Count; I++)
            {
                TMemoryStream Stream = new TMemoryStream();
                ((TRaveModule)FModuleList.get_Items(I)).SaveToStream(Stream);
                int Size = (int)Stream.Size;
                StreamHelper.Write(Size);
                StreamHelper.Write(Stream.Memory, Size);
            }
        }

        public void Dispose()
        {
            for (int I = 0; I < FModuleList.Count; I++)
                ((TRaveModule)FModuleList.get_Items(I)).Dispose();
            FModuleList.Clear();
        }
    }
}
