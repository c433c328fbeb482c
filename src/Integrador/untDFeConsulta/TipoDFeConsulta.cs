/*
 * A byte-sized enum with tdcDistNSU = 0, tdcConsNSU = 1 and tdcConsChNFe = 2.
 */
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;

namespace untDFeConsulta
{
    [TUnitNameAttribute("untDFeConsulta")]	// unit name in Delphi
    public enum TipoDFeConsulta : byte
    {
        tdcDistNSU,
        tdcConsNSU,
        tdcConsChNFe
    }
}
