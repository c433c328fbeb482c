/*
 * Shows a wait screen that prints the CC-e events listed in a text file as PDFs. FormCreate raises
 * the shared executar flag. When screens are hidden, FormShow clears it and runs Executa at once;
 * otherwise the first FormActivate clears it and runs Executa. Executa reads ArquivoPDFCCe from
 * the configured TXT folder, turns each non-blank line into a key, and hands the list to
 * ImprimeCCe with PDF output switched on.
 */
namespace untGeraPDFCCe
{
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using Elrevia.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using untClasseConfig;

    [TUnitName("untGeraPDFCCe")]
    public class TfrmGeraPDFCCe : TForm
    {
        /// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
        public sealed class MetaTfrmGeraPDFCCe : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static readonly MetaTfrmGeraPDFCCe Instance = new MetaTfrmGeraPDFCCe();
            public MetaTfrmGeraPDFCCe() : base(typeof(TfrmGeraPDFCCe).TypeHandle) { }
        }
        public TImage imgLogomarca;
        public TLabel Label2;
        public TLabel lblAguarde;
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;

        public void pnlSairClick(object Sender)
        {
            this.Close();
        }

        public void FormActivate(object Sender)
        {
            // Activate fires each time the form regains focus, so the flag is cleared before
            // Executa to keep the job from running twice.
            if (untGeraPDFCCe.Units.untGeraPDFCCe.executar)
            {
                untGeraPDFCCe.Units.untGeraPDFCCe.executar = false;
                this.Executa();
            }
        }

        public void FormCreate(object Sender)
        {
            untGeraPDFCCe.Units.untGeraPDFCCe.executar = true;
        }

        public void FormMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }

        public void FormShow(object Sender)
        {
            TConfig config = new TConfig();
            config = (TConfig) config.GerarObjeto();
            // With screens hidden, the job runs during Show, and clearing the flag stops Activate
            // from running it again.
            if (!config.ExibirTelas)
            {
                untGeraPDFCCe.Units.untGeraPDFCCe.executar = false;
                this.Executa();
            }
            config.Free();
        }

        public void pnlSairMouseEnter(object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }

        internal void Executa()
        {
            string s;
            TStringList list;
            TConfig config = new TConfig();
            config = (TConfig) config.GerarObjeto();
            StreamReader f = new StreamReader(config.PastaTXTRemessa + @"\" + untGeraPDFCCe.Units.untGeraPDFCCe.ArquivoPDFCCe, Encoding.Default);
            StreamWriter t = new StreamWriter(config.PastaTXTRemessa + @"\NFesNaoImpressas.txt", false, Encoding.Default);
            t.WriteLine("NFe's Não Impressas:");
            t.WriteLine("");
            list = new TStringList();
            list.Clear();
            // Repaints the wait screen before the read loop blocks the message queue.
            untGeraPDFCCe.Units.untGeraPDFCCe.frmGeraPDFCCe.Refresh();
            while (!f.EndOfStream)
            {
                s = f.ReadLine();
                if (SysUtils.Trim(s) != "")
                {
                    string str2;
                    // Keeps the text before the first '|' and ends it with "||". For example,
                    // "123|abc" becomes "123||". A line with no '|' gives an IndexOf of -1, which
                    // Max turns into 0, so the entry is just "||".
                    string str3 = s.Substring(0, Math.Max(s.IndexOf('|'), 0));
                    str2 = str3 + "||";
                    list.Add(str2);
                }
            }
            f.Close();
            t.Close();
            // An empty or all-blank file adds nothing to the list, and then ImprimeCCe is not
            // called.
            if (list.Count > 0)
            {
                untVars.Units.untVars.ImprimirEmPDF = true;
                untRotinas.Units.untRotinas.ImprimeCCe(list, "", "", "", "N");
            }
            list.Free();
            config.Free();
            Forms.Application.ProcessMessages();
        }

        public TfrmGeraPDFCCe(Component AOwner) : base(AOwner)
        {
        }
    }
}
