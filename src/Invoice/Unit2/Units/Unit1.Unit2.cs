/*
 * Holds shared state for the TForm2 dialog. The Form2 slot is filled by TForm1's grid edit button
 * with a new dialog on each click and freed after ShowModal returns. Txt is an internal string.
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

namespace Unit2.Units
{
    public sealed class Unit2
    {
        public static TForm2 Form2;
        /// <summary>
        /// Starts as "0" when the type is first initialized.
        /// </summary>
        internal static string Txt = "0";
    }
}
