/*
 * Builds the key, batch numbers and event request for electronic invoices, sends the request, and
 * writes the plain-text result files that callers read back. The methods share state held in
 * untNFeRecepcao.Units.untNFeRecepcao: Dados, IndNFe, ArquivoRec, DataEmissao, PastaEPEC and
 * ListaNFeImprimir. Each method that needs settings loads its own TConfig through GerarObjeto and
 * frees it before returning. MontaID must have stored the prefixed Id on every NFe before GeraEPEC
 * runs, because GeraEPEC cuts the 44-character key out of that Id.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using static Elrevia.Delphi.Units.System;
using static untRotinas.Units.untRotinas;

namespace untNFeRecepcao
{
	public partial class TfrmNFeRecepcao : TForm
	{
		public TfrmNFeRecepcao(Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmNFeRecepcao(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}

		/// <summary>
		/// Works on the note at position IndNFe - 1, so IndNFe is 1-based. The key is built from
		/// cUF, two two-character slices of dhEmi (positions 3–4 and 6–7), emit.Item and modelo.
		/// After those come serie padded to 3 digits, nNF to 9, tpEmis to 1 and cNF to 8. For
		/// example, serie "1" becomes "001" and nNF "123" becomes "000000123". StrToFloat raises on
		/// any of these fields that is not numeric.
		/// </summary>
		internal void MontaID()
		{
			untNFeRecepcao.Units.untNFeRecepcao
				.Dados.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.Id =
				untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.cUF +
				Copy(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.dhEmi, 3, 2) +
				Copy(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.dhEmi, 6, 2) +
				untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.emit.Item +
				untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.modelo +
				SysUtils.FormatFloat("000", SysUtils.StrToFloat
				(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.serie)) +
				SysUtils.FormatFloat("000000000", SysUtils.StrToFloat
				(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.nNF)) +
				SysUtils.FormatFloat("0", SysUtils.StrToFloat
				(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.tpEmis)) +
				SysUtils.FormatFloat("00000000", SysUtils.StrToFloat
				(untNFeRecepcao.Units.untNFeRecepcao.Dados
				.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.cNF));
			
			// The check digit is computed on the bare key, before "NFe" is added. Doing these
			// steps in the other order would feed the prefix into CalculaDV.
			untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe
				[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.cDV =
				CalculaDV(untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe
				[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.Id);
				
			// The final Id is "NFe", then the key, then cDV. GeraEPEC depends on this layout when
			// it copies 44 characters starting at position 4.
			untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe
				[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.Id =
				"NFe" + untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe
				[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.Id +
				untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe
				[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe.ide.cDV;
		}

		/// <summary>
		/// Returns a 15-digit batch number in the form yymmddhhnnsszzz, taken from the current
		/// time. Two calls in the same millisecond give the same value.
		/// </summary>
		internal string GeraLote()
		{
			string _result = default;
			String data = SysUtils.FormatDateTime(
				"yyyy-mm-dd hh:nn:ss.zzz",
				SysUtils.Now());
			
			// Copy is 1-based with a count. The slices take the two-digit year (3–4), month (6–7),
			// day (9–10), hour, minute, second (12–13, 15–16, 18–19) and the three millisecond
			// digits (21–23).
			_result = Copy(data,3,2) + Copy(data,6,2) + Copy(data,9,2) +
				Copy(data,12,2) + Copy(data,15,2) + Copy(data,18,2) +
				Copy(data,21,3);
			return _result;
		}
		
		/// <summary>
		/// Increments UltimoLoteCCe in the stored configuration, saves it with GeraXML and returns
		/// the new value. Each call therefore uses up one number, even if the send that follows
		/// fails.
		/// </summary>
		internal int GeraLoteEPEC()
		{
			int _result = default;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = Config.GerarObjeto() as untClasseConfig.TConfig;
			
			Config.UltimoLoteCCe = Config.UltimoLoteCCe + 1;
			_result = Config.UltimoLoteCCe;
			
			Config.GeraXML();
			
			Config.Free();
			return _result;
		}
		
		/// <summary>
		/// Returns true only when Connect does not throw. Events that the service rejects still
		/// produce true, and their status appears in the text file.
		/// </summary>
		internal bool GeraEPEC()
		{
			bool _result = default;
			int I;
			untClasseEnvEvento.TEnvEvento Evento;
			untClasseRetEnvEvento.TRetEnvEvento retEvento;
			XmlDocument Doc, ret;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			
			Config = Config.GerarObjeto() as untClasseConfig.TConfig;
			Evento = new untClasseEnvEvento.TEnvEvento();		
			Doc = new XmlDocument();
			ret = new XmlDocument();
			retEvento = new untClasseRetEnvEvento.TRetEnvEvento();
			
			// Builds a year\month\day folder under PastaXMLRemessa, one level at a time. CreateDir
			// makes a single directory, so each parent must exist before the next level. The
			// slices assume DateToStr places the year at positions 1–4, the month at 6–7 and the
			// day at 9–10.
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 1,4) ;
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa))
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 6,2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa))
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 9,2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa))
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			// The same dated folder tree is built under PastaXMLRetorno for the response file.
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 1,4) ;
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 6,2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + Copy(
				SysUtils.DateToStr(
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao), 9,2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno))
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Evento.idLote = SysUtils.IntToStr(GeraLoteEPEC());
			Evento.XMLSchema = Config.PastaSchemas + "\\EPEC\\envEPEC_v1.00.xsd";			
			// Takes the version from the schema file name. For "...envEPEC_v1.00.xsd", position
			// Length-7 is the "1" in "1.00.xsd", and four characters give "1.00".
			if (string.IsNullOrEmpty(Evento.versao))
			{
				Evento.versao = Copy(Evento.XMLSchema, Evento.XMLSchema.Length - 7, 4);
			}
			
			// Sizes the event array to the number of notes. When Dados.NFe is null both the size
			// and the loop count are zero.
			Evento.SetaOcorEvento(untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe?.Length ?? 0);
			for (I = 0; I <= (untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe?.Length ?? 0) - 1; I++)
			{
				Evento.evento[I] = new untClasseEnvEvento.TEvento();
				Evento.evento[I].versao = Evento.versao;
				Evento.evento[I].infEvento = new untClasseEnvEvento.TEventoInfEvento();
				
				// Positions 4–47 of infNFe.Id are the 44-character key that follows the "NFe"
				// prefix set by MontaID.
				Evento.evento[I].infEvento.Id = "ID110140" + Copy(
					untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe[I].infNFe.Id, 4, 
					44) + "01";
				Evento.evento[I].infEvento.cOrgao = "91";
				Evento.evento[I].infEvento.tpAmb = Copy(Config.Ambiente, 1, 1);
				Evento.evento[I].infEvento.Item = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.emit.Item;
				Evento.evento[I].infEvento.ItemElementName = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.emit.ItemElementName;
				Evento.evento[I].infEvento.chNFe = Copy(
					untNFeRecepcao.Units.untNFeRecepcao.Dados.NFe[I].infNFe.Id, 4, 44);
				// Builds the date as four-digit year, two-digit month and day, then "T". Next come
				// 8 characters from position 12 of Now's default string form, then the offset from
				// FusoHorario. The time slice depends on the current culture's date format.
				Evento.evento[I].infEvento.dhEvento = SysUtils.FormatFloat("0000", 
					 SysUtils.Now().Year()) + "-" +  
						SysUtils.FormatFloat("00",  SysUtils.Now().Month()) + "-" + 
						SysUtils.FormatFloat("00", SysUtils.Now().Day())+ "T" + 
						Copy(SysUtils.Now().ToString(),12,8)+ 
						untRotinas.Units.untRotinas.FusoHorario(SysUtils.DateToStr(SysUtils.Now()));
				
				Evento.evento[I].infEvento.tpEvento = "110140";
				Evento.evento[I].infEvento.nSeqEvento = "1";
				Evento.evento[I].infEvento.verEvento = Evento.versao;
				Evento.evento[I].infEvento.detEvento = new untClasseEnvEvento.TEventoInfEventoDetEvento();
				Evento.evento[I].infEvento.detEvento.versao = Evento.versao;
				Evento.evento[I].infEvento.detEvento.descEvento = untClasseBase.TEventoInfEventoDetEventoDescEvento.EPEC;
				Evento.evento[I].infEvento.detEvento.Item1ElementName = untClasseBase.TipoEventoItem1.tei1cOrgaoAutor;
				Evento.evento[I].infEvento.detEvento.Item2ElementName = untClasseBase.TipoEventoItem2.tei2tpAutor;
				Evento.evento[I].infEvento.detEvento.Item3ElementName = untClasseBase.TipoEventoItem3.tei3verAplic;
				Evento.evento[I].infEvento.detEvento.Item4ElementName = untClasseBase.TipoEventoItem4.tei4dhEmi;
				Evento.evento[I].infEvento.detEvento.Item5ElementName = untClasseBase.TipoEventoItem5.tei5tpNF;
				Evento.evento[I].infEvento.detEvento.Item6ElementName = untClasseBase.TipoEventoItem6.tei6IE;
				Evento.evento[I].infEvento.detEvento.Item1 = Copy(Config.UF, 1, 2);
				Evento.evento[I].infEvento.detEvento.Item2 = "1"; //Emissor NFe
				Evento.evento[I].infEvento.detEvento.Item3 = "231201";
				Evento.evento[I].infEvento.detEvento.Item4 = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.ide.dhEmi;
				Evento.evento[I].infEvento.detEvento.Item5 = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.ide.tpNF;
				Evento.evento[I].infEvento.detEvento.Item6 = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.emit.IE;
				Evento.evento[I].infEvento.detEvento.dest = new untClasseEnvEvento.TEventoInfEventoDetEventoDest();
				Evento.evento[I].infEvento.detEvento.dest.UF = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.dest.enderDest.UF;
				Evento.evento[I].infEvento.detEvento.dest.Item = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.dest.Item;
				Evento.evento[I].infEvento.detEvento.dest.ItemElementName = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.dest.ItemElementName;
				Evento.evento[I].infEvento.detEvento.dest.IE = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.dest.IE;
				Evento.evento[I].infEvento.detEvento.dest.vNF = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.total.ICMSTot.vNF;
				Evento.evento[I].infEvento.detEvento.dest.vICMS = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.total.ICMSTot.vICMS;
				Evento.evento[I].infEvento.detEvento.dest.vST = untNFeRecepcao.Units.untNFeRecepcao
					.Dados.NFe[I].infNFe.total.ICMSTot.vST;
			}
			
			// The file name is ArquivoRec up to its first dot, with "epec-" in front. If there is
			// no dot, Pos returns 0 and Copy gets a negative count, so the name becomes
			// "epec-.xml".
			Doc = Evento.GeraXML(
				Config.PastaXMLRemessa + "\\epec-" + Copy(
				untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec, 
					1, Pos(".", untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec) - 1) + ".xml");
			// Evento is rebuilt from the XML just written, so the object held afterwards matches
			// the file that is sent.
			Evento = Evento.GerarObjeto(Doc) as untClasseEnvEvento.TEnvEvento;
	
			try
			{
				// Connect receives both the request path and the response path, which use the same
				// dated folders built above.
				ret = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "recepcaoeventoan",
				Config.PastaXMLRemessa + "\\epec-" + Copy(
				untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec, 
					1, Pos(".", untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec) - 1) + ".xml",
				Config.PastaXMLRetorno + "\\ret-epec-" + Copy(
				untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec , 
					1, Pos(".", untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec) - 1) + ".xml");
				
				_result = true;
			}
			catch (Exception)
			{
				// The caller writes the 999 line.
				_result = false;
				Evento.Free();
				retEvento.Free();
				TObjectHelper.Free(ret);
				TObjectHelper.Free(Doc);
				Config.Free();
				return _result;
			}
	
			// The response is saved next to the request's dated tree and then parsed into
			// retEvento to produce the text lines.
			ret.Save(Config.PastaXMLRetorno + "\\ret-epec-" + Copy(
				untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec , 
					1, Pos(".", untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec) - 1) + ".xml");
			retEvento = retEvento.GerarObjeto(ret) as untClasseRetEnvEvento.TRetEnvEvento;
				
			Text arq0;
			arq0 = null;
			
			// The text file is ArquivoRec with "epec-" in front, inside PastaTXTRetorno. Rewrite
			// replaces any earlier file of that name.
			AssignFile(ref arq0, Config.PastaTXTRetorno + @"\epec-" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec);
			Rewrite(arq0);
			
			String Linha;
			// One "A" line holds the batch-level status. Each value is followed by "|", so the
			// line also ends with one.
			Linha = "A|" + retEvento.idLote + "|" + retEvento.tpAmb + "|" 
				+ retEvento.verAplic + "|" + retEvento.cOrgao + "|" + retEvento.cStat 
				+ "|" + retEvento.xMotivo + "|" + retEvento.versao + "|";
			arq0.WriteWideString(Linha, 0).WriteLn();
			
			if (retEvento.retEvento != null)
			{
				for (I = 0; I <= retEvento.retEvento.Length - 1; I++)
				{
					
					Linha = "B|" + retEvento.retEvento[I].infEvento.tpAmb + "|" + retEvento.retEvento[I].infEvento.verAplic 
						+ "|" + retEvento.retEvento[I].infEvento.cOrgao + "|" + retEvento.retEvento[I].infEvento.cStat 
						+ "|" + retEvento.retEvento[I].infEvento.xMotivo + "|" + retEvento.retEvento[I].infEvento.chNFe 
						+ "|" + retEvento.retEvento[I].infEvento.tpEvento + "|" + retEvento.retEvento[I].infEvento.xEvento 
						+ "|" + retEvento.retEvento[I].infEvento.nSeqEvento + "|" + retEvento.retEvento[I].infEvento.Item 
						+ "|" + retEvento.retEvento[I].infEvento.emailDest + "|" + retEvento.retEvento[I].infEvento.dhRegEvento 
						+ "|" + retEvento.retEvento[I].infEvento.nProt + "|" + retEvento.retEvento[I].infEvento.Id 
						+ "|" + retEvento.retEvento[I].versao + "|";
					arq0.WriteWideString(Linha, 0).WriteLn();
					// Only events with cStat 124 or 136 are queued for printing. Each queued entry
					// is the note's XML path under PastaEPEC, dhRegEvento, nProt and a blank
					// field, separated by "|".
					if (retEvento.retEvento[I].infEvento.cStat == "124" || retEvento.retEvento[I].infEvento.cStat == "136")
					{
						untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir.Add(untNFeRecepcao.Units.untNFeRecepcao.PastaEPEC 
						+ "\\" + retEvento.retEvento[I].infEvento.chNFe 
						+ "-nfe.xml" + "|" + retEvento.retEvento[I].infEvento.dhRegEvento 
						+ "|" + retEvento.retEvento[I].infEvento.nProt + "| " + "|");
					}
				}
			}
			CloseFile(arq0);
			Evento.Free();
			retEvento.Free();
			TObjectHelper.Free(ret);
			TObjectHelper.Free(Doc);
			Config.Free();
			
			return _result;
		}

		/// <summary>
		/// Writes a single error line into the normal return file for ArquivoRec and overwrites it.
		/// The line holds version "4.00", the first character of Ambiente, an empty field, status
		/// 999, the reason and the two-character UF, with empty trailing fields.
		/// </summary>
		internal void GeraErroArquivo(string Motivo)
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = Config.GerarObjeto() as untClasseConfig.TConfig;
				
			Text arq0;
			arq0 = null;
			
			AssignFile(ref arq0, Config.PastaTXTRetorno + @"\" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec);
			Rewrite(arq0);
			String Linha;

			Linha = "4.00|" + Copy(Config.Ambiente, 1, 1) + "|" + "|" + "999"
				+ "|" + Motivo + "|" + Copy(Config.UF, 1, 2) + "||||";
				
			arq0.WriteWideString(Linha, 0).WriteLn();
			CloseFile(arq0);
			Config.Free();
		}
		
		/// <summary>
		/// Overwrites ValCert.txt in PastaTXTRetorno with the single line given.
		/// </summary>
		internal void GeraArquivoValidadeCertificado(string Validade)
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = Config.GerarObjeto() as untClasseConfig.TConfig;
				
			Text arq0;
			arq0 = null;
			
			AssignFile(ref arq0, Config.PastaTXTRetorno + @"\ValCert.txt");
			
			Rewrite(arq0);
			String Linha;

			Linha = Validade;
			arq0.WriteWideString(Linha, 0).WriteLn();
			CloseFile(arq0);
			Config.Free();
		}
		
		/// <summary>
		/// Decrypts csrtCript with Cripto in "D" mode, trims it, and appends the trimmed key. It
		/// then hashes the UTF-8 bytes with SHA-1 and returns Base64. The 20-byte digest always
		/// gives a 28-character string.
		/// </summary>
		internal string GeraHashCSRT(string chNFe, string csrtCript)
		{
			string _result = default;
			string data = SysUtils.Trim(untRotinas.Units.untRotinas.Cripto("D", csrtCript))
				+ SysUtils.Trim(chNFe);
			
			byte[] hashData = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(data));
			
			_result = Convert.ToBase64String(hashData);
			return _result;
		}
		
		/// <summary>
		/// Turns each character into one digit and concatenates the digits. A null or empty item
		/// skips the loop and returns null, not an empty string.
		/// </summary>
		internal string CalculaItemControle(string item)
		{
			string _result = default;
			int valor = default;
			string b = default;
			
			for(int i = 1; i <= (item?.Length ?? 0); i++)
			{
				// The value is the character's code minus '0'. Characters below '0' give a
				// negative number, which is appended with its minus sign, for example "-3".
				valor = (item[i - 1] - '0');
				// While the value is above 9, the first two decimal digits are added together. For
				// example, 'A' gives 17, then 1+7 = 8, and ':' gives 10, then 1. For three-digit
				// values the third digit is dropped: 'z' gives 74, then 11, then 2.
				while( (valor) > 9)
				{
					b = SysUtils.IntToStr(valor);
					valor = SysUtils.StrToInt(b[0].ToString()) + SysUtils.StrToInt(b[1].ToString());
				} 
				_result = _result + SysUtils.IntToStr(valor);
			} 			

			return _result;
		}
	}
}
