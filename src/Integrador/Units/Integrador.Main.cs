/*
 * Starts the desktop application by setting process-wide number and date formats, initializing the
 * application object, and creating the main form and two data modules through CreateForm. Each
 * created object is stored back into its unit-level global before the message loop runs.
 */
using System;

using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Integrador.Units
{
  public sealed class Integrador
  {
    [STAThread]
    public static void Main()
    {
        // These settings affect all later SysUtils formatting and parsing, so dates become
        // year-month-day joined by dashes.
        SysUtils.ThousandSeparator = ".";        
        SysUtils.DecimalSeparator = ",";
        SysUtils.DateSeparator = "-";
        SysUtils.ShortDateFormat = "yyyy-MM-dd";        
        RpDefine.DataID = Forms.Application.Handle.ToString();
        Forms.Application.Initialize();
        Forms.Application.MainFormOnTaskBar = true;
        Forms.Application.Title = "Integrador NFe";
        Forms.Application.HelpFile = "D:\\NFeN2v4\\Integrador.hlp";

        object frmIntegrador = untIntegrador.Units.untIntegrador.frmIntegrador;
        // The first form created through CreateForm becomes the main form, so this call must stay
        // first. The global is passed by ref through an object local and then cast back, and the
        // cast yields null if the type does not match.
        Forms.Application.CreateForm(untIntegrador.TfrmIntegrador.MetaTfrmIntegrador.Instance, ref frmIntegrador);
        untIntegrador.Units.untIntegrador.frmIntegrador = frmIntegrador as untIntegrador.TfrmIntegrador;

        object dm = DMDanfe.Units.DMDanfe.DM;
        Forms.Application.CreateForm(DMDanfe.TDM.MetaTDM.Instance, ref dm);
        DMDanfe.Units.DMDanfe.DM = dm as DMDanfe.TDM;

        object dm2 = DMCFe.Units.DMCFe.DM2;
        Forms.Application.CreateForm(DMCFe.TDM2.MetaTDM2.Instance, ref dm2);
        DMCFe.Units.DMCFe.DM2 = dm2 as DMCFe.TDM2;

        Forms.Application.Run();
    }
  }
}
