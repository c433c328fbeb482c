/*
 * Holds a single shared TfrmImagem reference and, on first use, initializes System, Windows,
 * Messages, SysUtils, Variants, Classes, Graphics, Controls, Forms, Dialogs and ExtCtrls in that
 * order before calling the empty InitializeUnit.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;

namespace untImagem.Units {
	public sealed class untImagem {
		/// <summary>
		/// Shared form reference, null until some code assigns it.
		/// </summary>
		public static TfrmImagem frmImagem;

		static untImagem() {
			RuntimeHelpers.RunClassConstructor(typeof(untImagem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
			InitializeUnit();
		}

		public static void InitializeUnit() {
		}

		private sealed class UnitTypes {
			/// <summary>
			/// Declares one field of the form type inside a private nested class.
			/// </summary>
			private TfrmImagem TfrmImagem;
		}
	}
}
