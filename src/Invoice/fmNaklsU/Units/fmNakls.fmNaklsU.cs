/*
 * Holds the static fmNakls slot for the invoice form. Main fills it after Application.CreateForm
 * returns. TForm1's edit-button handler reads NAKLSNCoeff through it, so that handler depends on
 * the slot being set first.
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
using Unit1.Units;

namespace fmNaklsU.Units
{
    public sealed class fmNaklsU
    {
        public static TfmNakls fmNakls;
    }
}
