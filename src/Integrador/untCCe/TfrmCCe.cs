/*
 * Reads the file named by ArquivoCCe from PastaTXTRemessa, keeps the text before the first '|' of
 * each non-blank line, and passes those entries to ImprimeCCe before halting. Executa runs once:
 * FormCreate sets the unit-level executar flag, and either FormShow (when ExibirTelas is off) or
 * the first FormActivate starts it.
 */
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using untCCe.Units;
using untClasseConfig;
using untConsts;
using untRotinas.Units;

namespace untCCe
{
	[TUnitName("untCCe")]
	public partial class TfrmCCe : TForm
	{
		public TImage imgLogomarca;
		public TLabel Label2;
		public TLabel lblAguarde;
		public TPanel pnlSair;
		public TLabel Label3;
		public TImage Image2;

		public TfrmCCe(Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmCCe(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}

		public void pnlSairClick(object Sender)
		{
			Close();
		}

		public void FormActivate(object Sender)
		{
			// The flag is cleared before Executa so a later activation does not start a second
			// run.
			if (untCCe.Units.untCCe.executar)
			{
				untCCe.Units.untCCe.executar = false;
				Executa();
			}
		}

		public void FormCreate(object Sender)
		{
			untCCe.Units.untCCe.executar = true;
		}

		public void FormMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}

		public void FormShow(object Sender)
		{
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			// With ExibirTelas off the run starts here without waiting for activation; Executa
			// halts, so it does not return.
			if (!tConfig.ExibirTelas)
			{
				Executa();
			}
			tConfig.Free();
		}

		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		internal  void Executa()
		{
			TStringList tStringList;
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			Text regB = new Text();
			Elrevia.Delphi.Units.System.AssignFile(ref regB, string.Concat(tConfig.PastaTXTRemessa, "\\", untCCe.Units.untCCe.ArquivoCCe));
			Elrevia.Delphi.Units.System.Reset(regB);
			Elrevia.Delphi.Units.System.IOResult();
			Text text = new Text();
			Elrevia.Delphi.Units.System.AssignFile(ref text, string.Concat(tConfig.PastaTXTRemessa, "\\NFesNaoImpressas.txt"));
			Elrevia.Delphi.Units.System.Rewrite(text);
			Elrevia.Delphi.Units.System.IOResult();
			text.WriteWideString("NFe's Não Impressas:", 0).WriteLn();
			Elrevia.Delphi.Units.System.IOResult();
			text.WriteWideString("", 0).WriteLn();
			Elrevia.Delphi.Units.System.IOResult();
			tStringList = new TStringList();
			tStringList.Clear();
			// Repainting first lets the form draw its labels before the read loop.
			untCCe.Units.untCCe.frmCCe.Refresh();
			while (!regB.Eof())
			{
				string str = regB.ReadWideString();
				regB.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				if (Elrevia.Delphi.Units.System.StrComp(SysUtils.Trim(str), "") != 0)
				{
					// For the line "123|abc", Pos gives 4, Copy takes 3 characters, and the entry
					// "123||" is added.
					string str1 = Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1);
					tStringList.Add(string.Concat(str1, "||"));
				}
			}
			if (tStringList.Count > 0)
			{
				// Nothing is printed when every line was blank.
				untRotinas.Units.untRotinas.ImprimeCCe(tStringList, untCCe.Units.untCCe.NumeroCopiasCCe, untCCe.Units.untCCe.ImpressoraCCe, untCCe.Units.untCCe.VisualizarCCe, "N");
			}
			tStringList.Free();
			tConfig.Free();
			// Halt ends the program, so no code after Executa in the calling handler runs.
			Elrevia.Delphi.Units.System.Halt();
		}
	}
}
