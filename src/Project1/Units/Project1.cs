namespace Project1.Units
{
    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;

    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Unit clause
    /// </summary>
    public sealed class Project1
    {
		/// <summary>
		/// Runs the static constructors of the RTL, SysUtils, Forms and Unit1 units before Main, so
		/// their unit state exists before the application object is used.
		/// </summary>
		static Project1()
		{
			//-- Ensure that the initialization routine(s) contained within 
			//-- the unit source code file's 'initialization uses' clause section (if existing)
			//-- are executed before any possible use (including static 
			//-- initialization ) of the unit's class variables, or any "part-used" unit
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}

        [STAThread]
        public static void Main()
        {
            //--Application.Initialize
            Elrevia.Vcl.Units.Forms.Application.Initialize();
            //--Application.CreateForm
            Elrevia.Vcl.TApplication application = Elrevia.Vcl.Units.Forms.Application;
			// CreateForm builds the form from this class reference, which makes TForm1 through the
			// Context factory.
			Unit1.TForm1.Context formClass = Unit1.TForm1.Context.Instance;
			Object form = Unit1.Units.Unit1.Form1;
			application.CreateForm(formClass, ref form);
			// Writes the created form back to the unit-level Form1 variable, since CreateForm
			// returns it as an Object by reference.
			Unit1.Units.Unit1.Form1 = form as Unit1.TForm1;

            //--Application.Run;
            Elrevia.Vcl.Units.Forms.Application.Run();
        }

    }
}
