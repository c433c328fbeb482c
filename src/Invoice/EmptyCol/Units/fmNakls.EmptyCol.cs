/*
 * Starts the program in three steps. First it initializes the application object. Then it creates
 * the invoice form through its class-reference instance and stores it in the static
 * fmNaklsU.fmNakls. Last it runs the message loop.
 */
using Elrevia.Vcl.Units;
using Classes = Elrevia.Vcl.Units.Classes;
using Controls = Elrevia.Vcl.Units.Controls;
using Db = Elrevia.Vcl.Units.Db;
using DBCtrls = Elrevia.Vcl.Units.DBCtrls;
using DBGrids = Elrevia.Vcl.Units.DBGrids;
using Sysutils = Elrevia.Vcl.Units.SysUtils;
using DBTables = Elrevia.Vcl.Units.DBTables;
using Buttons = Elrevia.Vcl.Units.Buttons;
using Dialogs = Elrevia.Vcl.Units.Dialogs;
using ExtCtrls = Elrevia.Vcl.Units.ExtCtrls;
using Forms = Elrevia.Vcl.Units.Forms;
using Grids = Elrevia.Vcl.Units.Grids;
using Menus = Elrevia.Vcl.Units.Menus;
using Elrevia.Delphi;
using Elrevia.Delphi.Literals;
using Elrevia.Delphi.System;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using System;
using fmNaklsU.Units;
using Unit2.Units;

namespace EmptyCol.Units
{
    /// <summary>
    /// Program start holder; Main builds the invoice form as the main form and runs the message
    /// loop.
    /// </summary>
    public sealed class EmptyCol
    {

        /// <summary>
        /// Runs the entry thread as a single-threaded apartment, which Windows UI controls need.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Forms.Application.Initialize();
            // CreateForm takes its target by ref as object, so the static slot is copied into a
            // local object first and cast back to TfmNakls after the call.
            object mainForm = fmNaklsU.Units.fmNaklsU.fmNakls;
            Forms.Application.CreateForm(fmNaklsU.TfmNakls.TfmNaklsClass.Instance, ref mainForm);
            fmNaklsU.Units.fmNaklsU.fmNakls = mainForm as fmNaklsU.TfmNakls;
            Forms.Application.Run();
        }
    }
}
