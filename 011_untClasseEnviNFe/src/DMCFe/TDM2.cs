using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
namespace DMCFe
{
    /// <summary>
    /// Data module with no members of its own; everything it has comes from TDataModule.
    /// </summary>
    public class TDM2 : TDataModule
    {
    }
}
