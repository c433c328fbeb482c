/*
 * Holds the static Form1 slot for the books form. TfmNakls.N1Click puts a new TForm1 in it on each
 * click of its popup item, then shows that form modally and frees it.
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
using Unit2.Units;

namespace Unit1.Units
{
    public sealed class Unit1
    {
        public static TForm1 Form1;
    }
}
