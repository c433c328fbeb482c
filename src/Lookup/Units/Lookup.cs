/*
 * Program entry point that initializes the application, creates TForm1 as the main form, stores it
 * in Unit1.Form1, and runs the message loop.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using Unit1.Units;
namespace Lookup.Units
{
    public sealed class Lookup
    {
        static Lookup()
        {
            Type[] usedUnits = new Type[] {
                typeof(Elrevia.Delphi.Units.System),
                typeof(Elrevia.Vcl.Units.SysUtils),
                typeof(Elrevia.Vcl.Units.Forms),
                typeof(Unit1.Units.Unit1)
            };
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
        }

        [STAThread()]
        public static void Main()
        {
            Elrevia.Vcl.Units.Forms.Application.Initialize();
            object form = Unit1.Units.Unit1.Form1;
            // CreateForm fills form by reference, and the `as` cast stores null in Form1 if the
            // created object is not a TForm1.
            Elrevia.Vcl.Units.Forms.Application.CreateForm(typeof(Unit1.TForm1), ref form);
            Unit1.Units.Unit1.Form1 = form as Unit1.TForm1;
            // Run does not return until the application ends.
            Elrevia.Vcl.Units.Forms.Application.Run();
        }
    }
}
