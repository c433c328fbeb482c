/*
 * Declares an empty internal sealed class named Windows in the Elrevia.Vcl.Units namespace. It has
 * no fields, methods or constructor of its own, so it holds no state and does nothing at run time;
 * code can only name the type.
 */
using Elrevia.Vcl.Units;
using CommCtrl = Elrevia.Vcl.Units.CommCtrl;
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
using Types = Elrevia.Vcl.Units.Types;

namespace Elrevia.Vcl.Units
{
    internal sealed class Windows
    {
    }
}
