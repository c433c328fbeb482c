/*
 * Builds NFe identifiers and writes return text files from the form. MontaID fills the current
 * note's Id and cDV from its ide and emit fields, and GeraLote turns the clock into a batch
 * number. The writers overwrite files in the configured TXT return folder. All substring work goes
 * through the local 1-based Copy.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using untClasseConfig;
using static Elrevia.Vcl.Units.SysUtils;
using static untNFeRecepcao.Units.untNFeRecepcao;
using static untRotinas.Units.untRotinas;

namespace untNFeRecepcao
{
	public partial class TfrmNFeRecepcao : Elrevia.Vcl.TForm
	{
		public TfrmNFeRecepcao(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Delphi-style 1-based substring: a start below 1 becomes 1, and the count is cut at the
		/// end of the text, so Copy("abcdef", 5, 4) gives "ef". Null or empty text, a count of zero
		/// or less, or a start past the end returns an empty string.
		/// </summary>
		private static string Copy(string texto, int indice, int quantidade)
		{
			if (string.IsNullOrEmpty(texto) || quantidade <= 0)
				return string.Empty;
			if (indice < 1)
				indice = 1;
			if (indice > texto.Length)
				return string.Empty;
			return texto.Substring(indice - 1, Math.Min(quantidade, texto.Length - indice + 1));
		}

		// Faz a montagem do id NFE
		internal void MontaID()
		{
			// IndNFe is 1-based. Serie is padded to 3 digits, nNF to 9 and cNF to 8, and
			// StrToFloat throws on non-numeric text.
			Dados.NFe[IndNFe - 1].infNFe.Id = Dados.NFe[IndNFe - 1].infNFe.ide.cUF
				+ Copy(Dados.NFe[IndNFe - 1].infNFe.ide.dhEmi, 3, 2) + Copy(Dados.NFe[IndNFe - 1].infNFe.ide.dhEmi, 6, 2)
				+ Dados.NFe[IndNFe - 1].infNFe.emit.Item
				+ Dados.NFe[IndNFe - 1].infNFe.ide.modelo
				+ FormatFloat("000", StrToFloat(Dados.NFe[IndNFe - 1].infNFe.ide.serie))
				+ FormatFloat("000000000", StrToFloat(Dados.NFe[IndNFe - 1].infNFe.ide.nNF))
				+ FormatFloat("0", StrToFloat(Dados.NFe[IndNFe - 1].infNFe.ide.tpEmis))
				+ FormatFloat("00000000", StrToFloat(Dados.NFe[IndNFe - 1].infNFe.ide.cNF));

			// The check digit is computed on the bare key, before the "NFe" prefix is added.
			Dados.NFe[IndNFe - 1].infNFe.ide.cDV = CalculaDV
				(Dados.NFe[IndNFe - 1].infNFe.Id);

			Dados.NFe[IndNFe - 1].infNFe.Id = "NFe" + Dados.NFe[IndNFe - 1].infNFe.Id
				+ Dados.NFe[IndNFe - 1].infNFe.ide.cDV;
		}

		// Faz a montagem do numero do lote sequencia YYMMDDHHNNSSZZZ
		internal string GeraLote()
		{
			string snum;
			snum = FormatDateTime("yyyy-mm-dd hh:nn:ss.zzz", Now());
			// Takes the 2-digit year and then month, day, hour, minute and second, plus 3
			// milliseconds digits, which gives 15 characters.
			return Copy(snum, 3, 2) + Copy(snum, 6, 2) + Copy(snum, 9, 2) + Copy(snum, 12, 2) +
				Copy(snum, 15, 2) + Copy(snum, 18, 2) + Copy(snum, 21, 3);
		}

		internal bool GeraDPEC()
		{
			return false;
		}

		internal void GeraErroArquivo(string Motivo)
		{
			string Texto;
			TConfig Config;

			Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();

			using (StreamWriter Arquivo = new StreamWriter(Config.PastaTXTRetorno + "\\" + ArquivoRec, false, Encoding.Default))
			{
				// Fills ten pipe-separated fields, with only the version, the first character of
				// Ambiente, the fixed code, Motivo and a 2-character UF non-empty.
				Texto = ("4.00" + "|" + Copy(Config.Ambiente, 1, 1) + "|" + "" + "|" + "999" + "|" + Motivo + "|" +
					Copy(Config.UF, 1, 2) + "|" + "" + "|" + "" + "|" + "" + "|" + "");

				Arquivo.WriteLine(Texto);
			}
			Config.Free();
		}

		internal void GeraArquivoValidadeCertificado(string Validade)
		{
			string Texto;
			TConfig Config;

			Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();

			using (StreamWriter Arquivo = new StreamWriter(Config.PastaTXTRetorno + "\\ValCert.txt", false, Encoding.Default))
			{
				Texto = Validade;

				Arquivo.WriteLine(Texto);
			}
			Config.Free();
		}

		internal string GeraHashCSRT(string chNFe, string csrtCript)
		{
			string ps;
			byte[] pbData;
			string StrHas;

			// SHA-1 yields 20 bytes, so the Base64 result is always 28 characters.
			ps = Trim(Cripto("D", csrtCript)) + Trim(chNFe);
			pbData = Encoding.UTF8.GetBytes(ps);

			pbData = new SHA1Managed().ComputeHash(pbData);
			StrHas = Convert.ToBase64String(pbData);
			return StrHas;
		}

		internal string CalculaItemControle(string item)
		{
			string soma2;
			int x;
			string Result = null;
			int tamanho = item == null ? 0 : item.Length;

			for (int i = 0; i < tamanho; i++)
			{
				// Digits map to 0–9. Higher characters are folded by summing their decimal digits,
				// so 'A' gives 17 and then 8. Null or empty input returns null.
				x = item[i] - 48;
				while (x > 9)
				{
					soma2 = IntToStr(x);
					x = StrToInt(soma2[0].ToString()) + StrToInt(soma2[1].ToString());
				}
				Result = Result + IntToStr(x);
			}
			return Result;
		}
	}
}
