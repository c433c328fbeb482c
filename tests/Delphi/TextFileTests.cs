/*
 * Exercises the Delphi-style text file routines on real temporary files. A failed Reset or
 * CloseFile leaves a pending code; IOResult returns it once and then reports 0, and the checking
 * call throws it as IOException and clears it too. A file written, closed, appended to and reset
 * gives back its lines one at a time until Eof.
 */
using System.IO;
using Elrevia.Delphi;
using DelphiSystem = Elrevia.Delphi.Units.System;
using Xunit;

namespace Tests.Delphi
{
    public class TextFileTests
    {
        [Fact]
        public void FailedOpenLeavesItsCodeForIOResultAndTheCheckRaisesIt()
        {
            Text f = null;
            DelphiSystem.AssignFile(ref f, Path.Combine(Path.GetTempPath(), "delphi-missing-dir", "none.txt"));
            DelphiSystem.Reset(f);
            Assert.Equal(3, DelphiSystem.IOResult());
            // Reading the code cleared it.
            Assert.Equal(0, DelphiSystem.IOResult());

            DelphiSystem.AssignFile(ref f, Path.Combine(Path.GetTempPath(), "delphi-none.txt"));
            DelphiSystem.Reset(f);
            // Here the pending code from this Reset is raised as an exception instead of read, and
            // it is cleared all the same.
            Assert.Throws<IOException>(() => DelphiSystem.__n59b97438b7f5db8dad1b3afd());
            Assert.Equal(0, DelphiSystem.IOResult());
            DelphiSystem.CloseFile(f);
            // Closing a file that never opened leaves a code of its own.
            Assert.Equal(103, DelphiSystem.IOResult());
        }

        [Fact]
        public void LinesWrittenAreReadBackLineByLine()
        {
            // A GUID in the name keeps each run's file separate.
            string name = Path.Combine(Path.GetTempPath(), "delphi-text-" + System.Guid.NewGuid() + ".txt");
            Text f = null;
            DelphiSystem.AssignFile(ref f, name);
            DelphiSystem.Rewrite(f);
            f.WriteWideString("A|1", 0).WriteLn();
            // Width 3 right-aligns "B" with two blanks, which is why the read-back text holds "
            // B".
            f.WriteWideString("B", 3).WriteLn();
            DelphiSystem.CloseFile(f);
            // Append reopens the closed file at its end, so "C" follows the two earlier lines.
            DelphiSystem.Append(f);
            f.WriteWideString("C", 0).WriteLn();
            DelphiSystem.CloseFile(f);

            DelphiSystem.Reset(f);
            string lines = "";
            while (!f.Eof())
            {
                // ReadWideString stops at the line end; ReadLn then moves past it before the next
                // Eof check.
                lines += f.ReadWideString() + ";";
                f.ReadLn();
            }
            DelphiSystem.CloseFile(f);
            File.Delete(name);
            Assert.Equal("A|1;  B;C;", lines);
            Assert.Equal(0, DelphiSystem.IOResult());
        }
    }
}
