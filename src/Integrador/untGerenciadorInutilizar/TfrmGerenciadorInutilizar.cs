/*
 * A form that gathers a year, series, start and end numbers, a justification, a CNPJ and a model,
 * and checks them in order. If all pass, it hands the values to the inutilization form through its
 * static fields, shows and frees that form, then reads a pipe-delimited return text file and lists
 * two of its fields. FormShow fills the CNPJ from the digital certificate and also stores it in
 * the shared static CNPJ. Inutiliza compares against that stored value to decide whether to pass a
 * branch CNPJ. Inutiliza saves the config with screens and messages off before processing and back
 * on afterwards.
 */
namespace untGerenciadorInutilizar
{
public partial class TfrmGerenciadorInutilizar : Elrevia.Vcl.TForm {
	public Elrevia.Vcl.TPanel Panel1;
	
	public Elrevia.Vcl.TLabel Label1;
	
	public Elrevia.Vcl.TPanel pnlSair;
	
	public Elrevia.Vcl.TLabel lblSair;
	
	public Elrevia.Vcl.TImage Image2;
	
	public Elrevia.Vcl.TPanel Panel2;
	
	public Elrevia.Vcl.TListBox lbMensagem;
	
	public Elrevia.Vcl.TLabel Label2;
	
	public Elrevia.Vcl.TLabel Label3;
	
	public Elrevia.Vcl.TLabel Label4;
	
	public Elrevia.Vcl.TLabel Label5;
	
	public Elrevia.Vcl.TLabel Label6;
	
	public Elrevia.Vcl.TEdit edtAno;
	
	public Elrevia.Vcl.TEdit edtSerie;
	
	public Elrevia.Vcl.TEdit edtInicial;
	
	public Elrevia.Vcl.TEdit edtFinal;
	
	public Elrevia.Vcl.TEdit edtJustificativa;
	
	public Elrevia.Vcl.TPanel pnlInutilizar;
	
	public Elrevia.Vcl.TLabel Label7;
	
	public Elrevia.Vcl.TEdit edtCNPJ;
	
	public Elrevia.Vcl.TLabel Label8;
	
	public Elrevia.Vcl.TLabel lblInutilizar;
	
	public Elrevia.Vcl.TImage Image3;
	
	public Elrevia.Vcl.TLabel Label9;
	
	public Elrevia.Vcl.TComboBox cbModelo;
	
	/// <summary>
	/// A 1-based substring. It returns "" on null text, on an index past the end or on a count of
	/// zero or less. An index below 1 is raised to 1, and the count is cut to what remains: for
	/// example, ("ABCDE", 4, 5) gives "DE".
	/// </summary>
	private static string CopiaTexto(string S, int Index, int Count)
	{
		if (S == null)
		{
			return "";
		}
		if (Index < 1)
		{
			Index = 1;
		}
		if ((Index > S.Length) || (Count <= 0))
		{
			return "";
		}
		if (Count > S.Length - Index + 1)
		{
			Count = S.Length - Index + 1;
		}
		return S.Substring(Index - 1, Count);
	}
	
	/// <summary>
	/// The exit caption, its image and its panel all pass themselves to MarcaBotao on hover.
	/// </summary>
	public void lblSairMouseEnter(object Sender)
	{
		untRotinas.Units.untRotinas.MarcaBotao(Sender);
	}
	
	public void Image2MouseEnter(object Sender)
	{
		untRotinas.Units.untRotinas.MarcaBotao(Sender);
	}
	
	public void pnlSairMouseEnter(object Sender)
	{
		untRotinas.Units.untRotinas.MarcaBotao(Sender);
	}
	
	public void pnlSairClick(object Sender)
	{
		this.Close();
	}
	
	public void FormShow(object Sender)
	{
		untClasseConfig.TConfig Cfg = new untClasseConfig.TConfig();
		Cfg = ((untClasseConfig.TConfig) (Cfg.GerarObjeto()));
		lbMensagem.Items.Clear();
			lbMensagem.Refresh();
			// The CNPJ comes from the certificate opened with the file and password held in the
			// config.
			edtCNPJ.Text = untRotinas.Units.untRotinas.BuscaCNPJ(untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(Cfg.ArqCertificadoDigital,Cfg.SenhaCertificadoDigital));
		// When HabilitaNFe is set, item 0 is chosen, which Inutiliza maps to "55". Otherwise item
		// 1 is chosen, which maps to "65".
		if (Cfg.HabilitaNFe)
		{
			
			cbModelo.ItemIndex = 0;
		}else
		{
			
			cbModelo.ItemIndex = 1;
		}
		
		edtAno.Text = System.Convert.ToString(System.DateTime.Now.Year);
		edtSerie.Text = "";
		edtInicial.Text = "";
		edtFinal.Text = "";
		edtJustificativa.Text = "";
		edtCNPJ.SetFocus();
		// Keeps the certificate's CNPJ so Inutiliza can tell whether the user has edited the
		// field.
		untGerenciadorInutilizar.Units.untGerenciadorInutilizar.CNPJ = edtCNPJ.Text;
		Cfg.Free();
	}
	
	/// <summary>
	/// Moving onto the form background sets both button captions back to white.
	/// </summary>
	public void FormMouseEnter(object Sender)
	{
		lblSair.Font.Color = Elrevia.Vcl.TColor.clWhite;
		lblInutilizar.Font.Color = Elrevia.Vcl.TColor.clWhite;
	}
	
	public void pnlInutilizarClick(object Sender)
	{
		lbMensagem.Items.Clear();
		// The checks stop at the first failure, which adds one message and focuses that field. The
		// empty test comes before Convert.ToInt32, so empty text is never parsed.
		if (string.IsNullOrEmpty(edtAno.Text) || (System.Convert.ToInt32(edtAno.Text) > System.DateTime.Now.Year))
		{
			lbMensagem.Items.Add("Ano inválido. Entre com um ano maior que 0 (zero) e menor ou igual a "+System.Convert.ToString(System.DateTime.Now.Year));
			lbMensagem.Refresh();
			edtAno.SetFocus();
		}else
		{
			if (string.IsNullOrEmpty(edtSerie.Text))
			{
				lbMensagem.Items.Add("Série inválida. Entre com um valor maior que 0 (zero)");
				lbMensagem.Refresh();
				edtSerie.SetFocus();
			}else
			{
				if (string.IsNullOrEmpty(edtInicial.Text))
				{
					lbMensagem.Items.Add("Número Inicial inválido. Entre com um valor maior que 0 (zero)");
					lbMensagem.Refresh();
					edtInicial.SetFocus();
				}else
				{
					if (string.IsNullOrEmpty(edtFinal.Text))
					{
						lbMensagem.Items.Add("Número Final inválido. Entre com um valor maior que 0 (zero)");
						lbMensagem.Refresh();
						edtFinal.SetFocus();
					}else
					{
						// The comparison is numeric, so an end of "10" is accepted after a start
						// of "9".
						if (System.Convert.ToInt32(edtFinal.Text)<System.Convert.ToInt32(edtInicial.Text))
						{
							lbMensagem.Items.Add("Número Final menor que Número Inicial. Entre com um valor igual ou maior ao inicial");
							lbMensagem.Refresh();
							edtFinal.SetFocus();
						}else
						{
							if (((edtJustificativa.Text == null) ? 0 : edtJustificativa.Text.Length)<15)
							{
								lbMensagem.Items.Add("Justificativa muito curta. Entre com um texto de no mínimo 15 dígitos");
								lbMensagem.Refresh();
								edtJustificativa.SetFocus();
							}else
							{
								
								Inutiliza();
							}
						}
					}
				}
			}
		}
	}
	
	public void lbMensagemMouseEnter(object Sender)
	{
		lblInutilizar.Font.Color = Elrevia.Vcl.TColor.clWhite;
	}
	
	public void edtJustificativaKeyUp(object Sender, ref ushort Key, Elrevia.Vcl.TShiftState Shift)
	{
		if (Key.ToString() != " ")
		{
			
			// The text is rewritten through VerificaCaracteresSemTrim. The caret then goes to the
			// end, so typing continues after the rewritten text.
			edtJustificativa.Text = untRotinas.Units.untRotinas.VerificaCaracteresSemTrim(edtJustificativa.Text);
			edtJustificativa.SelStart = (edtJustificativa.Text == null) ? 0 : edtJustificativa.Text.Length;
		}
	}
	
	internal void Inutiliza()
	{
		untClasseConfig.TConfig Cfg = new untClasseConfig.TConfig();
		// Loads the config, switches its screen and message flags off and saves it. It then loads
		// it again so Cfg reflects the saved state.
		Cfg = ((untClasseConfig.TConfig) (Cfg.GerarObjeto()));
		Cfg.ExibirTelas = false;
		Cfg.ExibirMensagens = false;
		Cfg.GeraXML();
		Cfg = ((untClasseConfig.TConfig) (Cfg.GerarObjeto()));
		lbMensagem.Items.Clear();
		lbMensagem.Items.Add("Processando inutilização da numeração");
		lbMensagem.Refresh();
		untNFeInutilizacao.Units.untNFeInutilizacao.frmNFeInutilizacao = new untNFeInutilizacao.TfrmNFeInutilizacao(Elrevia.Vcl.Units.Forms.Application);
		// Takes characters 3 and 4 of the year field, which are the last two digits of a
		// four-digit year.
		untNFeInutilizacao.Units.untNFeInutilizacao.AnoInut = CopiaTexto(edtAno.Text,3,2);
		if (cbModelo.ItemIndex == 0)
		{
			untNFeInutilizacao.Units.untNFeInutilizacao.ModeloInut = "55";
		}else
		{
			untNFeInutilizacao.Units.untNFeInutilizacao.ModeloInut = "65";
		}
		
		untNFeInutilizacao.Units.untNFeInutilizacao.SerieInut = edtSerie.Text;
		untNFeInutilizacao.Units.untNFeInutilizacao.NFIniInut = edtInicial.Text;
		untNFeInutilizacao.Units.untNFeInutilizacao.NFFinInut = edtFinal.Text;
		untNFeInutilizacao.Units.untNFeInutilizacao.JustificativaInut = edtJustificativa.Text;
		// An unchanged CNPJ sends an empty CNPJFilial. An edited one is sent as the branch CNPJ.
		if (edtCNPJ.Text == untGerenciadorInutilizar.Units.untGerenciadorInutilizar.CNPJ)
		{
			
			untNFeInutilizacao.Units.untNFeInutilizacao.CNPJFilial = "";
		}else
		{
			
			untNFeInutilizacao.Units.untNFeInutilizacao.CNPJFilial = edtCNPJ.Text;
		}
		
		untNFeInutilizacao.Units.untNFeInutilizacao.frmNFeInutilizacao.Show();
		// Processando a inutilização
		untNFeInutilizacao.Units.untNFeInutilizacao.frmNFeInutilizacao.Free();
		// Lendo o arquivo de retorno da consulta
		Elrevia.Vcl.TStringList ArquivoRetorno;
		// The ID is "ID", then the first two characters of UF, the two-digit year, the CNPJ and
		// the model. After those come the series padded to 3 digits, then the start and end
		// numbers each padded to 9: series "1" becomes "001" and start "45" becomes "000000045".
		string IDInutilizacao = string.Concat(new string[]{"ID",CopiaTexto(Cfg.UF,1,2),untNFeInutilizacao.Units.untNFeInutilizacao.AnoInut,edtCNPJ.Text,untNFeInutilizacao.Units.untNFeInutilizacao.ModeloInut,Elrevia.Vcl.Units.SysUtils.FormatFloat("000",System.Convert.ToInt32(edtSerie.Text)),Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000",System.Convert.ToInt32(edtInicial.Text)),Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000",System.Convert.ToInt32(edtFinal.Text))});
		string ArqRetorno;
		if (untVars.Units.untVars.bits == "16")
		{
			// Index Length-7 with count 8 takes the last 8 characters of the ID, which come from
			// the padded end number. An end number of 45 gives "00000045.txt".
			ArqRetorno = string.Concat(Cfg.PastaTXTRetorno,"\\",CopiaTexto(IDInutilizacao,IDInutilizacao.Length - 7,8),".txt");
		}else
		{
			ArqRetorno = string.Concat(Cfg.PastaTXTRetorno,"\\",IDInutilizacao,"-inu.txt");
		}
		
		// When no return file exists, only the "Processando" line stays in the list.
		if (System.IO.File.Exists(ArqRetorno))
		{
			System.IO.StreamReader ArquivoRetornoTXT = new System.IO.StreamReader(ArqRetorno, System.Text.Encoding.Default);
			string LinhaDoArquivo;
			// Only the first line is read. It is split on "|", and the zero-based fields 4 and 5
			// are shown joined by " - ".
			LinhaDoArquivo = ArquivoRetornoTXT.ReadLine();
			ArquivoRetornoTXT.Close();
			// Lendo os campos
			ArquivoRetorno = untRotinas.Units.untRotinas.Split(LinhaDoArquivo,"|");
			lbMensagem.Items.Add(ArquivoRetorno[4]+" - "+ArquivoRetorno[5]);
			lbMensagem.Refresh();
			ArquivoRetorno.Free();
		}
		// Liberando a Gravação dos XML após o gerenciador
		Cfg.ExibirTelas = true;
		Cfg.ExibirMensagens = true;
		Cfg.GeraXML();
		Cfg.Free();
		// Clears the number fields and resets the year, leaving the CNPJ and model as they were
		// for the next request.
		edtAno.Text = System.Convert.ToString(System.DateTime.Now.Year);
		edtSerie.Text = "";
		edtInicial.Text = "";
		edtFinal.Text = "";
		edtJustificativa.Text = "";
		edtAno.SetFocus();
	}
	
	public TfrmGerenciadorInutilizar(System.ComponentModel.Component AOwner) : 
			base(AOwner) {
	}

	[Elrevia.Delphi.TIdentifier("CreateNew")]
	public TfrmGerenciadorInutilizar(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
	{
	}
}
}
