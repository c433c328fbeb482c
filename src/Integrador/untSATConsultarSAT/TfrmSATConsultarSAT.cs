/*
 * Runs one query of the SAT device when the form is shown or activated. It saves the raw
 * pipe-separated reply to ConsultarSAT.txt in the configured return folder and can show its status
 * fields in a message box. FormShow and FormActivate both lead into Executa, which reads a fresh
 * TConfig, loads the logo, checks the manufacturer DLL, calls ConsultarSAT, writes the file and
 * then closes the form through Fechar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using untConsts;
using untClasseConfig;
using static untSATConsultarSAT.Units.untSATConsultarSAT;
using static Elrevia.Delphi.Units.System;

namespace untSATConsultarSAT
{
    [TUnitName("untSATConsultarSAT")]
    public class TfrmSATConsultarSAT : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmSATConsultarSAT : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            /// <summary>
            /// Single shared class reference, built from this form's type handle.
            /// </summary>
            public static readonly MetaTfrmSATConsultarSAT Instance = new MetaTfrmSATConsultarSAT();
            public MetaTfrmSATConsultarSAT() : base(typeof(TfrmSATConsultarSAT).TypeHandle) { }
        }
        public TImage imgLogomarca;
        public TLabel lblConectando;
        public TLabel lblAguarde;
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;
        /// <summary>
        /// Clicking the exit panel only closes the form; it starts no query and writes no file.
        /// </summary>
        public void pnlSairClick(object Sender)
        {
            Close();
        }

        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        /// <summary>
        /// Executa runs from here only when ExibirTelas is false, while FormActivate runs it
        /// whatever that setting is.
        /// </summary>
        public void FormShow(System.Object Sender)
        {
            var uConfig = new TConfig();
            uConfig = (TConfig)uConfig.GerarObjeto();

            if (uConfig.ExibirTelas == false)
            {
                Executa();
            }
            uConfig.Free();
        }

        public void Executa()
        {
            var uConfig = new TConfig();
            uConfig = (TConfig)uConfig.GerarObjeto();

            if (!string.IsNullOrEmpty(uConfig.Logomarca))
            {
                imgLogomarca.Picture.LoadFromFile(uConfig.Logomarca);
            }

            // If the DLL check fails, the whole process ends with exit code 0 before any query or
            // file write.
            if (untRotinas.Units.untRotinas.VerificaDLLSAT((uConfig.DLLFabricanteSAT)) == false)
            {
                System.Environment.Exit(0);
            }

            // Repaints now so the logo and labels appear before the blocking query.
            Refresh();
            string Mensagem = "";
            Text Arquivo = default(Text);
            string[] StatusSAT = null;
            try
            {
                // The form drops stay-on-top for the duration of the query and returns to it once
                // the reply is split.
                FormStyle = TFormStyle.fsNormal;
                Mensagem = ConsultarSAT();
                // For a reply such as "a|b|c", StatusSAT[1] is "b" and StatusSAT[2] is "c", the
                // two values the message box below shows.
                StatusSAT = Mensagem.Split('|');
                FormStyle = TFormStyle.fsStayOnTop;
            }
            catch (Exception E)
            {
                MessageBox.Show("Falha ao consultar o equipamento SAT com a seguinte mensagem: \r\r" + E.Message, @"Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
                untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
            }

            AssignFile(ref Arquivo, (uConfig.PastaTXTRetornoSAT + @"\ConsultarSAT.txt"));
            // Rewrite creates the file or empties an existing one, so it holds only the latest
            // reply, followed by a line end.
            Rewrite(Arquivo);
            Arquivo.WriteWideString(Mensagem, 0).WriteLn();
            CloseFile(Arquivo);


            if (uConfig.ExibirMensagens == true)
            {
                FormStyle = TFormStyle.fsNormal;
                // Needs at least three pipe-separated fields in the reply, and shows the current
                // date and time, not a time taken from the device.
                MessageBox.Show(("Status " + StatusSAT[1] + " - " + StatusSAT[2] + " em " + SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()) + "."), @"Consultar SAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormStyle = TFormStyle.fsStayOnTop;
            }
            uConfig.Free();
            // Closes with tfForm after a normal run, unlike tfAplicacao in the failure branch.
            untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
        }

        public void FormActivate(System.Object Sender)
        {
            Executa();
        }

        public TfrmSATConsultarSAT(System.ComponentModel.Component AOwner) : base(AOwner)
        {

        }

        /// <summary>
        /// CreateNew overload that passes its arguments unchanged to the base form.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TfrmSATConsultarSAT
            (System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]
            int Dummy, [In] TCustomForm.__n0be0df517a220723ab663310 _p0) : base(AOwner, Dummy, _p0)
        {

        }
    }
}
