using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.SysUtils;
using Elrevia.Vcl.Classes;
using Elrevia.Vcl.Consts;
using Elrevia.Vcl.Controls;
using Elrevia.Vcl.Windows;
using Elrevia.Vcl.Menus;
using Elrevia.Vcl.Forms;
using Elrevia.Vcl.Graphics;
using Elrevia.Vcl.Mask;

namespace untDFeConsulta
{
    /// <summary>
    /// Without XmlEnum names, XML serialization writes member names such as tdcDistNSU; values run
    /// 0 to 2.
    /// </summary>
    [TUnitNameAttribute("untDFeConsulta")]	// unit name in Delphi
    public enum TipoDFeConsulta : byte
    {
        tdcDistNSU,
        tdcConsNSU,
        tdcConsChNFe
    }
}
