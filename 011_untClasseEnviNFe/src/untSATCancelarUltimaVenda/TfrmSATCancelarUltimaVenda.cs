using System.Web.Services;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
namespace untSATCancelarUltimaVenda
{
    /// <summary>
    /// Form for cancelling the last sale; this class declares no members, only TForm's.
    /// </summary>
    public class TfrmSATCancelarUltimaVenda : TForm
    {
    }
}
