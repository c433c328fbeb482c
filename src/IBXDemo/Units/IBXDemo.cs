/*
 * Program entry point: it initializes the application, creates the main form from TForm1's meta
 * object, and starts the message loop.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Windows.Forms;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Unit1.Units;

namespace IBXDemo.Units
{
	public sealed class IBXDemo
	{
		[STAThread]
		public static void Main()
		{
			Elrevia.Vcl.Units.Forms.Application.Initialize();
			Elrevia.Vcl.TApplication application = Elrevia.Vcl.Units.Forms.Application;
			Unit1.TForm1.TForm1Meta formClass = Unit1.TForm1.TForm1Meta.e;
			object form = Unit1.Units.Unit1.Form1;
			// CreateForm receives the meta object and fills form by reference. The result is cast
			// back with as, so Form1 becomes null if the created object is not a TForm1.
			application.CreateForm((Elrevia.Delphi.__na21253d601aa31a4612b438b)formClass, ref form);
			Unit1.Units.Unit1.Form1 = form as Unit1.TForm1;
			Elrevia.Vcl.Units.Forms.Application.Run();
		}

		/// <summary>
		/// This static constructor runs before Main, so Unit1 and the units it lists are already
		/// initialized by the time Main starts.
		/// </summary>
		static IBXDemo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit1.Units.Unit1).TypeHandle);
		}

	}
}
