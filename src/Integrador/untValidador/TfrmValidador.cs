/*
 * A VCL form checks the fields of records and writes numbered messages to a shared output file.
 * FormShow runs Executa at once when the configuration says no screens are shown, and FormActivate
 * runs it on activation. The Testa* field checkers look at one value each and report each problem
 * through SalvaMensagem. The TestaRegistro* methods report a missing required record from flags on
 * the untValidador unit, which also holds the line counter, the current item number and the output
 * file that SalvaMensagem uses.
 */
namespace untValidador
{
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System;
	using System.Runtime.CompilerServices;
	using Elrevia.Delphi;
	using Microsoft.Win32;
	
	[TUnitName("untValidador")]
	public partial class TfrmValidador : TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmValidador : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// Single shared class reference, so callers need no new instance each time they create
			/// the form.
			/// </summary>
			public static readonly MetaTfrmValidador Instance = new MetaTfrmValidador();
			public MetaTfrmValidador() : base(typeof(TfrmValidador).TypeHandle) { }
		}
		/// <summary>
		/// Components the form designer assigns; pnlSair is the panel whose click closes the form.
		/// </summary>
		public global::Elrevia.Vcl.TImage imgLogomarca;
		public global::Elrevia.Vcl.TLabel Label1;
		public global::Elrevia.Vcl.TLabel lblAguarde;
		public global::Elrevia.Vcl.TPanel pnlSair;
		public global::Elrevia.Vcl.TLabel Label3;
		public global::Elrevia.Vcl.TImage Image2;
		public global::Elrevia.Vcl.TPanel pnlArquivo;
		public global::Elrevia.Vcl.TPanel pnlFase;
		public void FormActivate(System.Object Sender)
		{
			this.Executa();
		}
		
		public void FormShow(System.Object Sender)
		{
			untClasseConfig.TConfig OConfig = new untClasseConfig.TConfig();
			// The object GerarObjeto returns replaces the local one, and that returned object is
			// the one read and then freed below.
			OConfig = (untClasseConfig.TConfig) OConfig.GerarObjeto();
			if (!OConfig.ExibirTelas)
			{
				this.Executa();
			}
			OConfig.Free();
		}
		
		public void FormMouseEnter(System.Object Sender)
		{
			// Leaving any button area for the form clears the highlight that pnlSairMouseEnter
			// sets.
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		
		public void pnlSairMouseEnter(System.Object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		public void pnlSairClick(System.Object Sender)
		{
			this.Close();
		}
		
		internal void TestaData(string Registro, string Campo, string Valor, bool Obrigatorio)
		{
			// Dates are only parsed when the field is required and not blank. Parsing uses the
			// format named in the message, whatever the current date settings are.
			if (Obrigatorio && (SysUtils.Trim(Valor) ?? "") != "")
			{
				try
				{
					System.DateTime.ParseExact(SysUtils.Trim(Valor), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				}
				catch (System.Exception)
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Data com formato inválido (esperado AAAA-MM-DD)");
				}
			}
		}
		
		internal void TestaID(string Registro, string Campo, string Valor)
		{
			if ((SysUtils.Trim(Valor) ?? "") != "")
			{
				// The space check looks at the raw value, while the length check below uses the
				// trimmed value, so " X " gets both messages if it is not 44 long after trimming.
				if (Valor[0] == ' ' || Valor[Valor.Length - 1] == ' ')
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Contém espaços no início e/ou no final");
				}
			}
			// Blank or all-space IDs produce no message at all, so an empty ID counts as absent
			// rather than wrong.
			if ((SysUtils.Trim(Valor) ?? "").Length > 0)
			{
				if ((SysUtils.Trim(Valor) ?? "").Length != 44)
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Tamanho diferente de 44 dígitos");
				}
			}
		}
		
		internal void TestaString(string Registro, string Campo, string Valor, int TamMinimo, int TamMaximo)
		{
			if ((SysUtils.Trim(Valor) ?? "") != "")
			{
				if (Valor[0] == ' ' || Valor[Valor.Length - 1] == ' ')
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Contém espaços no início e/ou no final");
				}
			}
			// A blank value has trimmed length 0, so it fails any TamMinimo above 0; with
			// TamMinimo 3, "ab" reports the minimum message.
			if ((SysUtils.Trim(Valor) ?? "").Length < TamMinimo)
			{
				this.SalvaMensagem(Registro, " - " + Campo + " - Tamanho menor que o mínimo esperado (" + SysUtils.IntToStr(TamMinimo) + ")");
			}
			if ((SysUtils.Trim(Valor) ?? "").Length > TamMaximo)
			{
				this.SalvaMensagem(Registro, " - " + Campo + " - Tamanho maior que o máximo esperado (" + SysUtils.IntToStr(TamMaximo) + ")");
			}
		}
		
		internal void TestaNumero(string Registro, string Campo, string Valor, int TamMinimo, int TamMaximo, int Decimais)
		{
			if ((SysUtils.Trim(Valor) ?? "") != "")
			{
				if (Valor[0] == ' ' || Valor[Valor.Length - 1] == ' ')
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Contém espaços no início e/ou no final");
				}
			}
			// Leading zeros are reported only when a second character follows that is not a point:
			// "007" is reported, while "0", "0.50" and any value of the CST, CEP, NNF or MOD
			// fields (any letter case) are not.
			if ((SysUtils.Trim(Valor) ?? "") != "" && SysUtils.Trim(Valor)[0] == '0')
			{
				if (SysUtils.Trim(Valor).Length > 1 && SysUtils.Trim(Valor)[1] != '.' && Campo.ToUpper() != "CST" && Campo.ToUpper() != "CEP" && Campo.ToUpper() != "NNF" && Campo.ToUpper() != "MOD")
				{
					this.SalvaMensagem(Registro, " - " + Campo + " - Valor não pode conter zeros a esquerda");
				}
			}
			if ((SysUtils.Trim(Valor) ?? "").Length < TamMinimo)
			{
				this.SalvaMensagem(Registro, " - " + Campo + " - Tamanho menor que o mínimo esperado (" + SysUtils.IntToStr(TamMinimo) + ")");
			}
			if ((SysUtils.Trim(Valor) ?? "").Length > TamMaximo)
			{
				this.SalvaMensagem(Registro, " - Registro " + Registro + " - " + Campo + " - Tamanho maior que o máximo esperado (" + SysUtils.IntToStr(TamMaximo) + ")");
			}
			// Decimais 0 means an integer field, parsed as a 64-bit integer so long codes do not
			// overflow the check.
			if (Decimais == 0)
			{
				if ((SysUtils.Trim(Valor) ?? "") != "")
				{
					try
					{
						SysUtils.StrToInt64(SysUtils.Trim(Valor));
					}
					catch (System.Exception)
					{
						this.SalvaMensagem(Registro, " - Registro " + Registro + " - " + Campo + " - Valor não numérico");
					}
				}
			}
			else
			{
				if ((SysUtils.Trim(Valor) ?? "") != "")
				{
					if (Elrevia.Delphi.Units.System.Pos(",", SysUtils.Trim(Valor)) > 0)
					{
						this.SalvaMensagem(Registro, " - " + Campo + " - Não deve existir , (vírgula) no valor. O separador decimal é o . (ponto)");
					}
					// The length of the trimmed value minus the position of its first point must
					// equal Decimais; with 1-based positions "12.34" gives 5 - 3 = 2. With no
					// point the position is 0, so "5" with Decimais 2 gives 1 and is reported.
					if (SysUtils.Trim(Valor).Length - System.Convert.ToInt32(Elrevia.Delphi.Units.System.Pos(".", SysUtils.Trim(Valor))) != Decimais)
					{
						this.SalvaMensagem(Registro, " - " + Campo + " - Número de casas decimais difere do especificado (" + SysUtils.IntToStr(Decimais) + ")");
					}
					try
					{
						// Points become commas only in this local copy, so StrToFloat sees commas
						// where the record has points; a value that already had a comma was
						// reported above and may also fail here.
						Valor = Valor.Replace('.', ',');
						SysUtils.StrToFloat(SysUtils.Trim(Valor));
					}
					catch (System.Exception)
					{
						this.SalvaMensagem(Registro, " - " + Campo + " - Valor não numérico");
					}
				}
			}
		}
		
		/// <summary>
		/// Each TestaRegistro* method reports its record once and then sets the shared flag, so
		/// later calls in the same run add no duplicate message until something resets the flag.
		/// </summary>
		internal void TestaRegistroM()
		{
			if (!untValidador.Units.untValidador.ExisteM)
			{
				this.SalvaMensagem("M", " - Registro inexistente. Este registro é obrigatório pois existem registro de impostos");
				untValidador.Units.untValidador.ExisteM = true;
			}
		}
		
		internal void TestaRegistroN()
		{
			if (!untValidador.Units.untValidador.ExisteN)
			{
				this.SalvaMensagem("N", " - Registro inexistente. Este registro é obrigatório pois existem outros registros N??");
				untValidador.Units.untValidador.ExisteN = true;
			}
		}
		
		internal void TestaRegistroO()
		{
			if (!untValidador.Units.untValidador.ExisteO)
			{
				this.SalvaMensagem("O", " - Registro inexistente. Este registro é obrigatório pois existem outros registros O??");
				untValidador.Units.untValidador.ExisteO = true;
			}
		}
		
		internal void TestaRegistroO07()
		{
			if (!untValidador.Units.untValidador.ExisteO07)
			{
				// The checks for sub-records such as O07, Q05, S05 and X03 follow the same
				// once-only pattern as the group checks, each with its own flag.
				this.SalvaMensagem("O07", " - Registro inexistente. Este registro é obrigatório pois existe o registro O10 ou O11");
				untValidador.Units.untValidador.ExisteO07 = true;
			}
		}
		
		internal void TestaRegistroQ()
		{
			if (!untValidador.Units.untValidador.ExisteQ)
			{
				this.SalvaMensagem("Q", " - Registro inexistente. Este registro é obrigatório pois existem outros registros Q??");
				untValidador.Units.untValidador.ExisteQ = true;
			}
		}
		
		internal void TestaRegistroQ05()
		{
			if (!untValidador.Units.untValidador.ExisteQ05)
			{
				this.SalvaMensagem("Q05", " - Registro inexistente. Este registro é obrigatório pois existe o registro Q07 ou Q10");
				untValidador.Units.untValidador.ExisteQ05 = true;
			}
		}
		
		internal void TestaRegistroR()
		{
			if (!untValidador.Units.untValidador.ExisteR)
			{
				this.SalvaMensagem("R", " - Registro inexistente. Este registro é obrigatório pois existe o registro R02 ou R04");
				untValidador.Units.untValidador.ExisteR = true;
			}
		}
		
		internal void TestaRegistroS()
		{
			if (!untValidador.Units.untValidador.ExisteS)
			{
				this.SalvaMensagem("S", " - Registro inexistente. Este registro é obrigatório pois existem outros registros S??");
				untValidador.Units.untValidador.ExisteS = true;
			}
		}
		
		internal void TestaRegistroS05()
		{
			if (!untValidador.Units.untValidador.ExisteS05)
			{
				this.SalvaMensagem("S05", " - Registro inexistente. Este registro é obrigatório pois existe o registro S07 ou S09");
				untValidador.Units.untValidador.ExisteS05 = true;
			}
		}
		
		internal void TestaRegistroT()
		{
			if (!untValidador.Units.untValidador.ExisteT)
			{
				this.SalvaMensagem("T", " - Registro inexistente. Este registro é obrigatório pois existe o registro T02 ou T04");
				untValidador.Units.untValidador.ExisteT = true;
			}
		}
		
		internal void TestaRegistroX()
		{
			if (!untValidador.Units.untValidador.ExisteX)
			{
				this.SalvaMensagem("X", " - Registro inexistente. Este registro é obrigatório pois existem outros registros X??");
				untValidador.Units.untValidador.ExisteX = true;
			}
		}
		
		internal void TestaRegistroX03()
		{
			if (!untValidador.Units.untValidador.ExisteX03)
			{
				this.SalvaMensagem("X03", " - Registro inexistente. Este registro é obrigatório pois existe o registro X04 ou X05");
				untValidador.Units.untValidador.ExisteX03 = true;
			}
		}
		
		internal void TestaRegistroX26()
		{
			if (!untValidador.Units.untValidador.ExisteX26)
			{
				// X26 has only the one trigger named in its message, X33.
				this.SalvaMensagem("X26", " - Registro inexistente. Este registro é obrigatório pois existe o registro X33");
				untValidador.Units.untValidador.ExisteX26 = true;
			}
		}
		
		internal void TestaRegistroY()
		{
			if (!untValidador.Units.untValidador.ExisteY)
			{
				this.SalvaMensagem("Y", " - Registro inexistente. Este registro é obrigatório pois existem outros registros Y??");
				untValidador.Units.untValidador.ExisteY = true;
			}
		}
		
		internal void TestaRegistroZ()
		{
			if (!untValidador.Units.untValidador.ExisteZ)
			{
				this.SalvaMensagem("Z", " - Registro inexistente. Este registro é obrigatório pois existem outros registros Z??");
				untValidador.Units.untValidador.ExisteZ = true;
			}
		}
		
		/// <summary>
		/// Every message takes the next number from the shared ContaLinhas counter, so numbering
		/// runs across all records in the output file.
		/// </summary>
		internal void SalvaMensagem(string Registro, string Mensagem)
		{
			untValidador.Units.untValidador.ContaLinhas++;
			// Ordinal comparison puts any identifier greater than "H" and less than "W" in the
			// item branch: "H" itself is not included, "H02", "M" and "V99" are, and "W" and "W02"
			// are not.
			if (System.Convert.ToInt32(String.Compare(Registro, "H", StringComparison.Ordinal)) > 0 && System.Convert.ToInt32(String.Compare(Registro, "W", StringComparison.Ordinal)) < 0)
			{
				untValidador.Units.untValidador.ArquivoValida.WriteWideString(SysUtils.FormatFloat("000", untValidador.Units.untValidador.ContaLinhas) + " - Registro " + Registro + " - Item " + untValidador.Units.untValidador.nItem + Mensagem, 0).WriteLn();
			}
			else
			{
				// Records outside the H to W range are written without the item number.
				untValidador.Units.untValidador.ArquivoValida.WriteWideString(SysUtils.FormatFloat("000", untValidador.Units.untValidador.ContaLinhas) + " - Registro " + Registro + Mensagem, 0).WriteLn();
			}
		}
	}
}
