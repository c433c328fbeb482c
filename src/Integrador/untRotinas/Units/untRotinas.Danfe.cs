/*
 * Turns a parsed NF-e into rows of the DANFE datasets of DMDanfe.DM and prints correction letters
 * (CC-e). Every row carries IdNFe, which is the note's Id less its first three characters. Item
 * groups also carry det, the item index J, and seq, the zero-based position of the element in its
 * list, so the report can join child rows to their parents. ImprimeCCe works apart from the DANFE
 * routines: for each entry it finds the event through LeProcEvento, takes header data from the
 * note through BuscaNFeCCe, builds a single cdsNFe row, runs rptCCe and then closes the dataset.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace untRotinas.Units
{
	/// <summary>
	/// The DANFE datasets of the data module DMDanfe.TDM that ImprimeDanfe fills through GeraDet
	/// and its own loop (one routine a group of the note, each adding rows tied to the note by
	/// IdNFe and to the item by det), and the correction letter (CC-e) printed from its event file.
	/// </summary>
	public sealed partial class untRotinas
	{
		static string IdNFe(untClasseEnviNFe.TNFe Dados)
		{
			// Drops the first three characters, so an Id of "NFe3519…" gives "3519…".
			return Dados.infNFe.Id.Substring(3);
		}

		/// <summary>
		/// Sets a quantity, unit price or weight of the note and shows it with the decimals the note
		/// gives it ("10.0000": four), or with more when an earlier row of this run gave more (the
		/// run's first row sets them anew).
		/// </summary>
		static void ValorDaNota(TField Campo, string Valor)
		{
			Campo.AsFloat = ConverteStrToFloat(Valor);
			TFloatField Numero = (TFloatField)Campo;
			// The decimals are the characters after the dot. "10.0000" has its dot at index 2 and
			// length 7, so 7 − 2 − 1 = 4. A null value or one with no dot gives 0.
			int Casas = Valor == null || Valor.IndexOf('.') < 0 ? 0 : Valor.Length - Valor.IndexOf('.') - 1;
			// An empty dataset means this is the run's first row, so a format left by an earlier
			// run is ignored. Otherwise the wider count wins: an earlier "#,##0.00000" gives 11 −
			// 5 − 1 = 5, which beats 4.
			if (Campo.DataSet.RecordCount > 0 && Numero.DisplayFormat.IndexOf('.') >= 0)
				Casas = Math.Max(Casas, Numero.DisplayFormat.Length - Numero.DisplayFormat.IndexOf('.') - 1);
			// DisplayFormat belongs to the field, so every row of the column shows it. This is why
			// the widest count is kept: 4 decimals gives "#,##0.0000" and 0 gives "#,##0".
			Numero.DisplayFormat = Casas > 0 ? "#,##0." + new string('0', Casas) : "#,##0";
		}

		/// <summary>The import declarations (DI) of item J and their additions.</summary>
		public static void GeraProdDI(untClasseEnviNFe.TNFe Dados, int J)
		{
			TClientDataSet DI = DMDanfe.Units.DMDanfe.DM.cdsProdDI;
			TClientDataSet Adi = DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi;
			untClasseEnviNFe.TNFeInfNFeDetProdDI[] Lista = Dados.infNFe.det[J].prod.DI;
			// A null list makes the bound −1, so the loop does not run. The other list routines
			// use the same bound.
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DI.Append();
				DI.FieldByName("IdNFe").Text = IdNFe(Dados);
				DI.FieldByName("det").Text = J.ToString();
				DI.FieldByName("seq").Text = I.ToString();
				DI.FieldByName("nDI").Text = Lista[I].nDI;
				DI.FieldByName("dDI").Text = SysUtils.DateToStr(Lista[I].dDI);
				DI.FieldByName("xLocDesemb").Text = Lista[I].xLocDesemb;
				DI.FieldByName("ufDesemb").Text = Lista[I].UFDesemb;
				DI.FieldByName("dDesemb").Text = SysUtils.DateToStr(Lista[I].dDesemb);
				DI.FieldByName("cExportador").Text = Lista[I].cExportador;
				DI.Post();
				// Each addition row points at its DI through det J and prodDI I, which is the
				// zero-based DI index. K numbers the additions within that DI.
				for (int K = 0; K <= (Lista[I].adi != null ? Lista[I].adi.Length : 0) - 1; K++)
				{
					Adi.Append();
					Adi.FieldByName("IdNFe").Text = IdNFe(Dados);
					Adi.FieldByName("det").Text = J.ToString();
					Adi.FieldByName("prodDI").Text = I.ToString();
					Adi.FieldByName("seq").Text = K.ToString();
					Adi.FieldByName("nAdicao").Text = Lista[I].adi[K].nAdicao;
					Adi.FieldByName("nSeqAdic").Text = Lista[I].adi[K].nSeqAdic;
					Adi.FieldByName("cFabricante").Text = Lista[I].adi[K].cFabricante;
					Adi.FieldByName("vDescDI").Text = Lista[I].adi[K].vDescDI;
					Adi.Post();
				}
			}
		}

		/// <summary>The weapon group (Items[I]) of item J.</summary>
		public static void GeraProdArma(untClasseEnviNFe.TNFe Dados, int J, int I)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsProdArma;
			// Items[I] must be a weapon group. Another kind of element makes the cast throw, so
			// the caller passes the index of a matching element. seq stores I, the position in
			// Items, not a count of weapons.
			untClasseEnviNFe.TNFeInfNFeDetProdArma Arma = (untClasseEnviNFe.TNFeInfNFeDetProdArma)Dados.infNFe.det[J].prod.Items[I];
			DM.Append();
			DM.FieldByName("IdNFe").Text = IdNFe(Dados);
			DM.FieldByName("det").Text = J.ToString();
			DM.FieldByName("seq").Text = I.ToString();
			DM.FieldByName("tpArma").Text = Arma.tpArma;
			DM.FieldByName("nSerie").Text = Arma.nSerie;
			DM.FieldByName("nCano").Text = Arma.nCano;
			DM.FieldByName("fdescr").Text = Arma.descr;
			DM.Post();
		}

		/// <summary>The fuel group (Items[I]) of item J.</summary>
		public static void GeraProdComb(untClasseEnviNFe.TNFe Dados, int J, int I)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsProdComb;
			untClasseEnviNFe.TNFeInfNFeDetProdComb Comb = (untClasseEnviNFe.TNFeInfNFeDetProdComb)Dados.infNFe.det[J].prod.Items[I];
			DM.Append();
			DM.FieldByName("IdNFe").Text = IdNFe(Dados);
			DM.FieldByName("det").Text = J.ToString();
			DM.FieldByName("seq").Text = I.ToString();
			DM.FieldByName("cProdANP").Text = Comb.cProdANP;
			DM.FieldByName("cODIF").Text = Comb.CODIF;
			DM.FieldByName("qTemp").Text = Comb.qTemp;
			DM.FieldByName("ICMSCons_uFCons").Text = Comb.UFCons;
			// The CIDE values are set only when the fuel has a CIDE group. Otherwise they stay
			// unset.
			if (Comb.CIDE != null)
			{
				DM.FieldByName("CIDE_qBCProd").Text = Comb.CIDE.qBCProd;
				DM.FieldByName("CIDE_vAliqProd").Text = Comb.CIDE.vAliqProd;
				DM.FieldByName("CIDE_vCIDE").Text = Comb.CIDE.vCIDE;
			}
			DM.Post();
		}

		/// <summary>The medicine group (Items[I]) of item J, with the item's first batch (rastro).</summary>
		public static void GeraProdMed(untClasseEnviNFe.TNFe Dados, int J, int I)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsProdMed;
			untClasseEnviNFe.TNFeInfNFeDetProdMed Med = (untClasseEnviNFe.TNFeInfNFeDetProdMed)Dados.infNFe.det[J].prod.Items[I];
			DM.Append();
			DM.FieldByName("IdNFe").Text = IdNFe(Dados);
			DM.FieldByName("det").Text = J.ToString();
			DM.FieldByName("seq").Text = I.ToString();
			DM.FieldByName("vPMC").Text = Med.vPMC;
			// Only the item's first batch is printed. When there is no batch, the lot fields stay
			// unset.
			untClasseEnviNFe.TNFeInfNFeDetProdRastro[] Rastro = Dados.infNFe.det[J].prod.rastro;
			if (Rastro != null && Rastro.Length > 0)
			{
				DM.FieldByName("nLote").Text = Rastro[0].nLote;
				DM.FieldByName("qLote").Text = Rastro[0].qLote;
				DM.FieldByName("dFab").Text = Rastro[0].dFab;
				DM.FieldByName("dVal").Text = Rastro[0].dVal;
			}
			DM.Post();
		}

		/// <summary>The new-vehicle group (Items[I]) of item J.</summary>
		public static void GeraProdVeicProd(untClasseEnviNFe.TNFe Dados, int J, int I)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd;
			// The same cast rule applies as for weapons. Some fields take properties with other
			// names: cM3 gets cilin and cMKG gets CMT.
			untClasseEnviNFe.TNFeInfNFeDetProdVeicProd V = (untClasseEnviNFe.TNFeInfNFeDetProdVeicProd)Dados.infNFe.det[J].prod.Items[I];
			DM.Append();
			DM.FieldByName("IdNFe").Text = IdNFe(Dados);
			DM.FieldByName("det").Text = J.ToString();
			DM.FieldByName("seq").Text = I.ToString();
			DM.FieldByName("tpOp").Text = V.tpOp;
			DM.FieldByName("chassi").Text = V.chassi;
			DM.FieldByName("cCor").Text = V.cCor;
			DM.FieldByName("xCor").Text = V.xCor;
			DM.FieldByName("pot").Text = V.pot;
			DM.FieldByName("cM3").Text = V.cilin;
			DM.FieldByName("pesoL").Text = V.pesoL;
			DM.FieldByName("pesoB").Text = V.pesoB;
			DM.FieldByName("nSerie").Text = V.nSerie;
			DM.FieldByName("tpComb").Text = V.tpComb;
			DM.FieldByName("nMotor").Text = V.nMotor;
			DM.FieldByName("cMKG").Text = V.CMT;
			DM.FieldByName("dist").Text = V.dist;
			DM.FieldByName("anoMod").Text = V.anoMod;
			DM.FieldByName("anoFab").Text = V.anoFab;
			DM.FieldByName("tpPint").Text = V.tpPint;
			DM.FieldByName("tpVeic").Text = V.tpVeic;
			DM.FieldByName("espVeic").Text = V.espVeic;
			DM.FieldByName("vIN").Text = V.VIN;
			DM.FieldByName("condVeic").Text = V.condVeic;
			DM.FieldByName("cMod").Text = V.cMod;
			DM.Post();
		}

		/// <summary>The duplicates (cobr/dup) of the note, a row each.</summary>
		public static void GeraDup(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsDup;
			untClasseEnviNFe.TNFeInfNFeCobrDup[] Lista = Dados.infNFe.cobr.dup;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("seq").Text = I.ToString();
				DM.FieldByName("nDup").Text = Lista[I].nDup;
				// StrToDate parses with the ShortDateFormat and DateSeparator in force when it is
				// called. After each letter ImprimeCCe leaves them at "yyyy-MM-dd" and "-".
				DM.FieldByName("dVenc").AsDateTime = SysUtils.StrToDate(Lista[I].dVenc);
				DM.FieldByName("vDup").AsFloat = ConverteStrToFloat(Lista[I].vDup);
				DM.Post();
			}
		}

		/// <summary>The payments (pag/detPag) of the note, a row each.</summary>
		public static void GeraPag(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsPag;
			untClasseEnviNFe.TNFeInfNFePagDetPag[] Lista = Dados.infNFe.pag.detPag;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("tPag").Text = Lista[I].tPag;
				DM.FieldByName("vPag").AsFloat = ConverteStrToFloat(Lista[I].vPag);
				// The card fields are set only when the payment has a card group.
				if (Lista[I].card != null)
				{
					DM.FieldByName("card_CNPJ").Text = Lista[I].card.CNPJ;
					DM.FieldByName("card_tBand").Text = Lista[I].card.tBand;
					DM.FieldByName("card_cAut").Text = Lista[I].card.cAut;
				}
				DM.Post();
			}
		}

		/// <summary>The volumes (transp/vol) of the note and the seals of each.</summary>
		public static void GeraVol(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsVol;
			TClientDataSet Lacres = DMDanfe.Units.DMDanfe.DM.cdsLacres;
			untClasseEnviNFe.TNFeInfNFeTranspVol[] Lista = Dados.infNFe.transp.vol;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("seq").Text = I.ToString();
				DM.FieldByName("qVol").AsFloat = ConverteStrToFloat(Lista[I].qVol);
				DM.FieldByName("esp").Text = Lista[I].esp;
				DM.FieldByName("marca").Text = Lista[I].marca;
				DM.FieldByName("nVol").Text = Lista[I].nVol;
				// The weights go through ValorDaNota, so the column shows the most decimals that
				// any volume of the run used. qVol is stored as a plain number.
				ValorDaNota(DM.FieldByName("pesoL"), Lista[I].pesoL);
				ValorDaNota(DM.FieldByName("pesoB"), Lista[I].pesoB);
				DM.Post();
				for (int K = 0; K <= (Lista[I].lacres != null ? Lista[I].lacres.Length : 0) - 1; K++)
				{
					Lacres.Append();
					Lacres.FieldByName("IdNFe").Text = IdNFe(Dados);
					// Seal rows point at their volume through vol, the zero-based volume index I.
					Lacres.FieldByName("vol").Text = I.ToString();
					Lacres.FieldByName("seq").Text = K.ToString();
					Lacres.FieldByName("nLacre").Text = Lista[I].lacres[K].nLacre;
					Lacres.Post();
				}
			}
		}

		/// <summary>The trailers (transp reboque items) of the note.</summary>
		public static void GeraReboque(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsReboque;
			untClasseEnviNFe.TNFeInfNFeTransp Transp = Dados.infNFe.transp;
			for (int I = 0; I <= (Transp.Items != null ? Transp.Items.Length : 0) - 1; I++)
			{
				// ItemsElementName runs parallel to Items and names each element's kind, and only
				// trailers become rows. seq keeps the index in Items, so [vehicle, trailer,
				// trailer] gives seq 1 and 2.
				if (Transp.ItemsElementName[I] == untClasseEnviNFe.TipoVeiculoTransp.tvtReboque)
				{
					untClasseEnviNFe.TVeiculo Reboque = (untClasseEnviNFe.TVeiculo)Transp.Items[I];
					DM.Append();
					DM.FieldByName("IdNFe").Text = IdNFe(Dados);
					DM.FieldByName("seq").Text = I.ToString();
					DM.FieldByName("placa").Text = Reboque.placa;
					DM.FieldByName("uf").Text = Reboque.UF;
					DM.FieldByName("RNTC").Text = Reboque.RNTC;
					DM.Post();
				}
			}
		}

		/// <summary>The referenced processes (infAdic/procRef) of the note.</summary>
		public static void GeraProcRef(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsProcRef;
			untClasseEnviNFe.TNFeInfNFeInfAdicProcRef[] Lista = Dados.infNFe.infAdic.procRef;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("seq").Text = I.ToString();
				DM.FieldByName("nProc").Text = Lista[I].nProc;
				DM.FieldByName("indProc").Text = Lista[I].indProc;
				DM.Post();
			}
		}

		/// <summary>The taxpayer's observations (infAdic/obsCont) of the note.</summary>
		public static void GeraObsCont(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsObsCont;
			untClasseEnviNFe.TNFeInfNFeInfAdicObsCont[] Lista = Dados.infNFe.infAdic.obsCont;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("seq").Text = I.ToString();
				DM.FieldByName("xCampo").Text = Lista[I].xCampo;
				DM.FieldByName("xTexto").Text = Lista[I].xTexto;
				DM.Post();
			}
		}

		/// <summary>The tax office's observations (infAdic/obsFisco) of the note.</summary>
		public static void GeraObsFisco(untClasseEnviNFe.TNFe Dados)
		{
			TClientDataSet DM = DMDanfe.Units.DMDanfe.DM.cdsObsFisco;
			untClasseEnviNFe.TNFeInfNFeInfAdicObsFisco[] Lista = Dados.infNFe.infAdic.obsFisco;
			for (int I = 0; I <= (Lista != null ? Lista.Length : 0) - 1; I++)
			{
				DM.Append();
				DM.FieldByName("IdNFe").Text = IdNFe(Dados);
				DM.FieldByName("seq").Text = I.ToString();
				DM.FieldByName("xCampo").Text = Lista[I].xCampo;
				DM.FieldByName("xTexto").Text = Lista[I].xTexto;
				DM.Post();
			}
		}

		/// <summary>
		/// Prints the correction letters (CC-e) of ListaEvento, or makes their PDF when ImprimirEmPDF
		/// is set. Each entry is "&lt;key or event file&gt;|&lt;PDF path&gt;|": a key is looked up among
		/// the processed event files (*-proc*.xml) of PastaXMLRemessa, and the letter of the highest
		/// sequence number is printed; the note itself (its "&lt;key&gt;-*.xml" file under
		/// PastaXMLRemessa) gives the header. The report is rptCCe of Report\Integrador.rav over the
		/// cdsNFe row; copies, printer and preview are chosen as for the DANFE.
		/// </summary>
		public static void ImprimeCCe(TStringList ListaEvento, string NumeroCopias, string Impressora, string Visualizar, string Fonte)
		{
			untClasseConfig.TConfig ZConfig = (untClasseConfig.TConfig)(new untClasseConfig.TConfig()).GerarObjeto();
			DMDanfe.TDM DM = DMDanfe.Units.DMDanfe.DM;
			TClientDataSet cdsNFe = DM.cdsNFe;
			for (int i = 0; i <= ListaEvento.Count - 1; i++)
			{
				// An entry "key|path|" splits into ["key", "path", ""]. An entry with no '|' has
				// no second part, which leaves PDFPath as "".
				string[] Campos = ListaEvento.get_Strings(i).Split('|');
				string Chave = Campos[0];
				string PDFPath = Campos.Length > 1 ? Campos[1] : "";
				untClasseProcEvento.TProcEvento Evento = null;
				// An existing file path is read directly as the event, and its chNFe then replaces
				// Chave for the note lookup and the PDF name.
				if (SysUtils.FileExists(Chave))
				{
					Evento = LeProcEvento(Chave);
					Chave = Evento.evento.infEvento.chNFe;
				}
				else if (Directory.Exists(ZConfig.PastaXMLRemessa))
				{
					foreach (string Arquivo in Directory.GetFiles(ZConfig.PastaXMLRemessa, "*-proc*.xml", SearchOption.AllDirectories))
					{
						untClasseProcEvento.TProcEvento Lido = LeProcEvento(Arquivo);
						// Keeps the event whose key matches, whose type is "110110" and whose
						// nSeqEvento is highest. A sequence that cannot be read counts as 0. Files
						// with sequences "1", "3" and "2" keep 3, and on a tie the first file
						// found stays.
						if (Lido != null && Lido.evento != null && Lido.evento.infEvento.chNFe == Chave && Lido.evento.infEvento.tpEvento == "110110" &&
							(Evento == null || SysUtils.StrToIntDef(Lido.evento.infEvento.nSeqEvento, 0) > SysUtils.StrToIntDef(Evento.evento.infEvento.nSeqEvento, 0)))
						{
							Evento = Lido;
						}
					}
				}
				// When no event is found, the entry prints nothing and a message is shown only if
				// ExibirMensagens is set.
				if (Evento == null)
				{
					if (ZConfig.ExibirMensagens)
					{
						MessageBox.Show("Carta de correção da NF-e " + Chave + " não encontrada.", "CC-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					continue;
				}

				// The dataset is built anew for each entry and closed below, so the report only
				// ever sees this letter's single row.
				cdsNFe.CreateDataSet();
				cdsNFe.Insert();
				cdsNFe.FieldByName("Id").Text = Chave;
				// Inserts a space after every four characters except at the end: "12345678"
				// becomes "1234 5678", and a 44-digit key becomes 11 groups.
				cdsNFe.FieldByName("IdImpressao").Text = System.Text.RegularExpressions.Regex.Replace(Chave, "(.{4})(?!$)", "$1 ");
				untClasseEnviNFe.TNFe NFe = BuscaNFeCCe(ZConfig.PastaXMLRemessa, Chave);
				// Without a note file the note's header fields stay empty, but the letter is still
				// printed.
				if (NFe != null)
				{
					cdsNFe.FieldByName("ide_mod").Text = NFe.infNFe.ide.modelo;
					cdsNFe.FieldByName("ide_serie").Text = NFe.infNFe.ide.serie;
					cdsNFe.FieldByName("ide_nNF").Text = NFe.infNFe.ide.nNF;
					cdsNFe.FieldByName("emit_CPFCNPJ").Text = NFe.infNFe.emit.Item;
					cdsNFe.FieldByName("emit_xNome").Text = NFe.infNFe.emit.xNome;
					cdsNFe.FieldByName("emit_xLgr").Text = NFe.infNFe.emit.enderEmit.xLgr;
					cdsNFe.FieldByName("emit_nro").Text = NFe.infNFe.emit.enderEmit.nro;
					cdsNFe.FieldByName("emit_xBairro").Text = NFe.infNFe.emit.enderEmit.xBairro;
					cdsNFe.FieldByName("emit_xMun").Text = NFe.infNFe.emit.enderEmit.xMun;
					cdsNFe.FieldByName("emit_uf").Text = NFe.infNFe.emit.enderEmit.UF;
					cdsNFe.FieldByName("emit_IE").Text = NFe.infNFe.emit.IE;
					if (NFe.infNFe.dest != null)
					{
						cdsNFe.FieldByName("dest_CPFCNPJ").Text = NFe.infNFe.dest.Item;
						cdsNFe.FieldByName("dest_xNome").Text = NFe.infNFe.dest.xNome;
					}
				}
				cdsNFe.FieldByName("ide_tpAmb").Text = Evento.evento.infEvento.tpAmb;
				cdsNFe.FieldByName("SequenciaCCe").Text = Evento.evento.infEvento.nSeqEvento;
				cdsNFe.FieldByName("CorrecaoCCe").Text = Evento.evento.infEvento.detEvento.Item1;
				if (Evento.retEvento != null)
				{
					cdsNFe.FieldByName("ProtocoloCCe").Text = Evento.retEvento.infEvento.nProt;
					DateTime Registro;
					// dhRegEvento is read with the invariant culture, and an unreadable value
					// leaves the date and time unset. The time is stored as a fraction of a day,
					// so 18:00 becomes 0.75.
					if (DateTime.TryParse(Evento.retEvento.infEvento.dhRegEvento, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out Registro))
					{
						cdsNFe.FieldByName("DataRecbtoCCe").AsDateTime = (TDateTime)Registro.Date;
						cdsNFe.FieldByName("HoraRecbtoCCe").AsDateTime = (TDateTime)(Registro - Registro.Date).TotalDays;
					}
				}
				cdsNFe.Post();

				DM.RvProject1.ProjectFile = SysUtils.ExtractFilePath(Application.ExecutablePath) + "Report\\Integrador.rav";
				DM.RvProject1.Open();
				// Dates print as dd/MM/yyyy during the report, and the setting is put back to
				// "yyyy-MM-dd" right after ExecuteReport.
				SysUtils.DateSeparator = "/";
				SysUtils.ShortDateFormat = "dd/MM/yyyy";
				// "3" gives 3 copies. A blank, zero or unreadable value falls back to
				// NumeroCopiasDANFE, and to 1 when that cannot be read either.
				int Copias = SysUtils.StrToIntDef(SysUtils.Trim(NumeroCopias), 0);
				DM.RvSystem1.SystemPrinter.Copies = Copias > 0 ? Copias : SysUtils.StrToIntDef(ZConfig.NumeroCopiasDANFE, 1);
				if (untVars.Units.untVars.ImprimirEmPDF)
				{
					if (SysUtils.Trim(PDFPath) == "")
					{
						PDFPath = ZConfig.PastaPDF + "\\" + Chave + "-procCCe.pdf";
					}
					// Output goes to PDFPath through the PDF renderer instead of the native
					// output.
					DM.RvSystem1.DefaultDest = TReportDest.rdFile;
					DM.RvSystem1.DoNativeOutput = false;
					DM.RvSystem1.RenderObject = DM.RvRenderPDF1;
					DM.RvSystem1.OutputFileName = PDFPath;
				}
				else
				{
					// Prints directly only when ImprimirDireto is set and Visualizar is not "V" in
					// any case. A null Visualizar counts as not "V", and every other combination
					// opens the preview.
					DM.RvSystem1.DefaultDest = ZConfig.ImprimirDireto && (Visualizar ?? "").ToUpper() != "V" ? TReportDest.rdPrinter : TReportDest.rdPreview;
					DM.RvSystem1.DoNativeOutput = true;
					DM.RvSystem1.RenderObject = null;
					DM.RvSystem1.OutputFileName = "";
					if (SysUtils.Trim(Impressora) == "")
					{
						Impressora = ZConfig.Impressora;
					}
					// "SELECIONAR IMPRESSORA" in any case leaves SystemSetups unchanged. Any other
					// name clears the setup dialog flag and selects that printer.
					if (SysUtils.UpperCase(Impressora) != "SELECIONAR IMPRESSORA")
					{
						DM.RvSystem1.SystemSetups = DM.RvSystem1.SystemSetups & ~TSystemSetups.SystemSetupDialog;
						System.Drawing.Printing.PrinterSettings Impressoras = new System.Drawing.Printing.PrinterSettings();
						string Padrao = Impressoras.PrinterName;
						Impressoras.PrinterName = Impressora ?? "";
						// IsValid tells whether the named printer is installed. An unknown name
						// falls back to the default printer name read before the change.
						Taldara.Rave.Units.RpDevice.RPDev().SelectPrinter(Impressoras.IsValid ? Impressoras.PrinterName : Padrao, false);
					}
				}
				DM.RvProject1.ExecuteReport("rptCCe");
				SysUtils.DateSeparator = "-";
				SysUtils.ShortDateFormat = "yyyy-MM-dd";
				// Closing lets CreateDataSet rebuild the dataset for the next entry. The event is
				// freed here for each entry, while ZConfig is freed once after the loop.
				cdsNFe.Close();
				Evento.Free();
			}
			ZConfig.Free();
		}

		/// <summary>
		/// Returns null for malformed XML or for a root other than procEventoNFe, and callers skip
		/// a null. Other errors, such as a file that cannot be read, are not caught. No external
		/// resource is resolved while loading.
		/// </summary>
		static untClasseProcEvento.TProcEvento LeProcEvento(string Arquivo)
		{
			System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
			Doc.XmlResolver = null;
			try
			{
				Doc.Load(Arquivo);
				if (Doc.DocumentElement == null || Doc.DocumentElement.LocalName != "procEventoNFe")
				{
					return null;
				}
				return (untClasseProcEvento.TProcEvento)(new untClasseProcEvento.TProcEvento()).GerarObjeto(Doc);
			}
			catch (System.Xml.XmlException)
			{
				return null;
			}
		}

		/// <summary>The note of the key: its "&lt;key&gt;-*.xml" file (a note or an nfeProc) under Pasta.</summary>
		static untClasseEnviNFe.TNFe BuscaNFeCCe(string Pasta, string Chave)
		{
			if (!Directory.Exists(Pasta))
			{
				return null;
			}
			// Every file named "<key>-…xml" in any subfolder is tried. The first with an nfeProc
			// or NFe root decides the result, files with other roots are skipped, and for nfeProc
			// the inner NFe is returned.
			foreach (string Arquivo in Directory.GetFiles(Pasta, Chave + "-*.xml", SearchOption.AllDirectories))
			{
				System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
				Doc.XmlResolver = null;
				Doc.Load(Arquivo);
				if (Doc.DocumentElement.LocalName == "nfeProc")
				{
					return ((untClasseProcNFe.TNfeProc)(new untClasseProcNFe.TNfeProc()).GerarObjeto(Doc)).NFe;
				}
				if (Doc.DocumentElement.LocalName == "NFe")
				{
					return (untClasseEnviNFe.TNFe)(new untClasseEnviNFe.TNFe()).GerarObjeto(Doc);
				}
			}
			return null;
		}
	}
}
