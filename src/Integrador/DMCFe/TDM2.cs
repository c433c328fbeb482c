using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
namespace DMCFe
{
    /// <summary>
    /// Data module of the SAT CF-e jobs; its members are in TDM2.Components.cs.
    /// </summary>
    public partial class TDM2 : TDataModule
    {
    }
}
