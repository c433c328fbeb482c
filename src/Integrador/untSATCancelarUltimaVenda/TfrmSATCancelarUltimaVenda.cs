using System.Web.Services;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
namespace untSATCancelarUltimaVenda
{
    /// <summary>
    /// Form for cancelling the last sale; its members are in TfrmSATCancelarUltimaVenda.Form.cs.
    /// </summary>
    public partial class TfrmSATCancelarUltimaVenda : TForm
    {
    }
}
