/*
 * Starts a VCL-style application: it forces the used units' static initialization, creates the
 * fmNakls form, then runs the application.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Delphi.Classes;
using Elrevia.Delphi.SysUtils;
using Elrevia.Vcl;
using Elrevia.Vcl.Graphics;
using Elrevia.Vcl.Controls;

namespace DrawCell.Units
{
	public sealed class DrawCell
	{
		/// <summary>
		/// Runs these units' class constructors in this fixed order before any member of this class
		/// is used.
		/// </summary>
		static DrawCell()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(fmNaklsU.Units.fmNaklsU).TypeHandle);
		}

		[STAThread]
		public static void h()
		{
			Elrevia.Vcl.Units.Forms.Application.Initialize();

			// CreateForm takes the form through a ref object, so the typed field is copied to a
			// local first and written back after the call.
			object form = fmNaklsU.Units.fmNaklsU.fmNakls;
			Elrevia.Vcl.Units.Forms.Application.CreateForm(typeof(fmNaklsU.TfmNakls), ref form);
			// The as cast stores null if the created object is not a TfmNakls.
			fmNaklsU.Units.fmNaklsU.fmNakls = form as fmNaklsU.TfmNakls;

			Elrevia.Vcl.Units.Forms.Application.Run();

		}

	}

}
