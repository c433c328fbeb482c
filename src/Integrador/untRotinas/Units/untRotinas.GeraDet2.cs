/*
 * Copies every item of an invoice object (Dados.infNFe.det) into the shared detail dataset cdsDet2
 * of the DMDanfe data module, appending and posting one record per item. For each item it writes
 * identifiers and additional text, product fields, and the tax groups that are present. ICMS, IPI,
 * II, PIS and COFINS each fill group-specific columns plus summary columns such as Base_ICMS,
 * Valor_PIS or Valor_COFINS. Specialised product groups and import data are handed to the
 * GeraProd* helpers by item and element index. A TConfig object read once at the start selects the
 * line-break marker and whether Post errors are shown, and it is freed at the end. The method also
 * rewrites infAdProd on the input items when it strips a leading tax-total tag, so callers see
 * Dados changed afterwards.
 */
namespace untRotinas.Units
{
	using System;
	using Elrevia.Vcl;

	public sealed partial class untRotinas
	{
		/// <summary>
		/// Walks the items in array order and builds one dataset record per item. Later writes to a
		/// summary field replace earlier ones within the same record, so the order of the blocks
		/// below decides which value wins. Dados and Dados.infNFe must be non-null, and infNFe.Id
		/// must hold at least three characters, or the first item throws before anything is posted.
		/// </summary>
		public static void GeraDet2(untClasseEnviNFe.TNFe Dados)
		{
			// Local 1-based substring helper with forgiving bounds, used for tag parsing and NCM
			// formatting. Example: Copia("ABCDEF", 3, 2) gives "CD", and Copia("ABC", 2, 10) gives
			// "BC" because the count is cut to what remains after the start.
			string Copia(string texto, int indice, int quantidade)
			{
				// Null or empty text, or a zero or negative count, yields an empty string instead
				// of throwing.
				if (string.IsNullOrEmpty(texto) || quantidade <= 0)
				{
					return string.Empty;
				}

				// A start below 1 is moved to 1, so Copia("ABC", 0, 2) gives "AB". This matters
				// when a Pos result is 0 and 1 is added to it.
				if (indice < 1)
				{
					indice = 1;
				}

				// A start past the end yields an empty string. Copia("AB", 5, 1) returns ""
				// instead of letting Substring throw.
				if (indice > texto.Length)
				{
					return string.Empty;
				}

				// Converts the 1-based start to a 0-based index, and limits the count to the
				// characters from indice to the end. For "ABCDE", indice 4 and quantidade 9 gives
				// Substring(3, Math.Min(9, 2)), which is "DE".
				return texto.Substring(indice - 1, Math.Min(quantidade, texto.Length - indice + 1));
			}

			// The shared dataset cursor. Every item is appended to this one dataset instance.
			TClientDataSet cds;
			// One index reused by the product-group loop and by every tax loop below. Each loop
			// resets it to 0, so none depends on the value another left behind.
			int k;
			// Holds either a placeholder created for each item or the ICMS element found in the
			// item's tax list. Which one it is decides whether it is freed after the ICMS loop.
			untClasseEnviNFe.TNFeInfNFeDetImpostoICMS icms;
			// The instance built here is only used to call GerarObjeto. The object that call
			// returns is the one read for QuebraLinha, QuebraLinhaNFCe, NaoImprimirInfAdProdNFCe
			// and ExibirMensagens, and the one freed at the end.
			untClasseConfig.TConfig config = new untClasseConfig.TConfig();
			config = (untClasseConfig.TConfig)config.GerarObjeto();
			// Rows are appended after whatever the dataset already holds. This method neither
			// opens, empties nor closes cdsDet2, so the caller controls its state.
			cds = DMDanfe.Units.DMDanfe.DM.cdsDet2;
			untClasseEnviNFe.TIpi ipi;
			untClasseEnviNFe.TNFeInfNFeDetImpostoII impostoII;
			// A null det array gives a count of zero, so no records are appended. Only config is
			// created and freed.
			untClasseEnviNFe.TNFeInfNFeDet[] itens = Dados.infNFe.det;
			int totalItens = itens != null ? itens.Length : 0;
			for (int i = 0; i < totalItens; i++)
			{
				// Starts a new record for the item. All field writes below go to this record until
				// Post.
				cds.Append();
				// Drops the first three characters of the invoice Id, so the same value is stored
				// on every item row of this invoice.
				cds.FieldByName("idNFe").Text = Dados.infNFe.Id.Substring(3);
				// seq is the zero-based array position. nItem is the item number carried by the
				// document itself, and the two need not match.
				cds.FieldByName("seq").Text = i.ToString();
				cds.FieldByName("nItem").Text = Dados.infNFe.det[i].nItem;
				// Checks whether the additional text starts with the ten-character tag, ignoring
				// case. Example: "<Tot.Trib:12,34>Blue" has ':' at position 10 and '>' at 16. The
				// value read is Copia(text, 11, 16 - 10 - 1), which is "12,34". Conversion to a
				// number is left to ConverteStrToFloat.
				if (Elrevia.Vcl.Units.SysUtils.UpperCase(Copia(Dados.infNFe.det[i].infAdProd, 1, 10)) == "<TOT.TRIB:")
				{
					cds.FieldByName("TotalImpostos").AsFloat = ConverteStrToFloat(Copia(Dados.infNFe.det[i].infAdProd, Elrevia.Delphi.Units.System.Pos(":", Dados.infNFe.det[i].infAdProd) + 1, Elrevia.Delphi.Units.System.Pos(">", Dados.infNFe.det[i].infAdProd) - Elrevia.Delphi.Units.System.Pos(":", Dados.infNFe.det[i].infAdProd) - 1));
					// The original text is kept in a local before the item's infAdProd is
					// replaced. The replacement keeps only what follows the first '>', so the
					// example above becomes "Blue". This changes the caller's Dados object.
					string infAdProd = Dados.infNFe.det[i].infAdProd;
					Dados.infNFe.det[i].infAdProd = Copia(infAdProd, Elrevia.Delphi.Units.System.Pos(">", infAdProd) + 1, infAdProd != null ? infAdProd.Length : 0);
				}
				else
				{
					// Without the tag the tax total starts at "0.00". A positive vTotTrib further
					// down can still replace it.
					cds.FieldByName("TotalImpostos").Text = "0.00";
				}

				// When ModeloNota is "65" the NFCe line-break marker from config is used; any
				// other model uses QuebraLinha. Each occurrence of the marker becomes a carriage
				// return in the stored text.
				if (untClasseConfig.Units.untClasseConfig.ModeloNota == "65")
				{
					// The infAdProd field must be filled before prod_xProd below, because the NFCe
					// branch there reads this field's converted text back from the record.
					cds.FieldByName("infAdProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Dados.infNFe.det[i].infAdProd, config.QuebraLinhaNFCe, "\r");
				}
				else
				{
					cds.FieldByName("infAdProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Dados.infNFe.det[i].infAdProd, config.QuebraLinha, "\r");
				}

				// Items without a prod object still get a posted record, but with only the id,
				// sequence, item number, tax total and additional text. When prod is present, the
				// code also reads imposto without a null check, so imposto must be set as well.
				if (Dados.infNFe.det[i].prod != null)
				{
					cds.FieldByName("prod_cProd").Text = Dados.infNFe.det[i].prod.cProd;
					cds.FieldByName("prod_CEAN").Text = Dados.infNFe.det[i].prod.cEAN;
					if (untClasseConfig.Units.untClasseConfig.ModeloNota == "65")
					{
						// When the option is set, the description is stored alone. Otherwise the
						// additional text is appended to it on a new line.
						if (config.NaoImprimirInfAdProdNFCe)
						{
							cds.FieldByName("prod_xProd").Text = Dados.infNFe.det[i].prod.xProd;
						}
						else
						{
							// Joins description and additional text with the NFCe marker, then
							// turns every marker into a carriage return. Example: with marker "|",
							// xProd "Pen" and infAdProd field "Blue", the result is "Pen|Blue",
							// which becomes "Pen\rBlue".
							cds.FieldByName("prod_xProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Dados.infNFe.det[i].prod.xProd + config.QuebraLinhaNFCe + cds.FieldByName("infAdProd").Text, config.QuebraLinhaNFCe, "\r");
						}
					}
					else
					{
						cds.FieldByName("prod_xProd").Text = Dados.infNFe.det[i].prod.xProd;
					}

					string ncm = Dados.infNFe.det[i].prod.NCM;
					// Only an NCM of exactly eight characters is reformatted into 4-2-2 groups:
					// "12345678" becomes "1234.56.78". A null NCM or one of any other length is
					// stored as it is.
					if ((ncm != null ? ncm.Length : 0) == 8)
					{
						cds.FieldByName("prod_nCM").Text = Copia(Dados.infNFe.det[i].prod.NCM, 1, 4) + "." + Copia(Dados.infNFe.det[i].prod.NCM, 5, 2) + "." + Copia(Dados.infNFe.det[i].prod.NCM, 7, 2);
					}
					else
					{
						cds.FieldByName("prod_nCM").Text = Dados.infNFe.det[i].prod.NCM;
					}

					cds.FieldByName("prod_EXTIPI").Text = Dados.infNFe.det[i].prod.EXTIPI;
					cds.FieldByName("prod_CFOP").Text = Dados.infNFe.det[i].prod.CFOP;
					cds.FieldByName("prod_uCom").Text = Dados.infNFe.det[i].prod.uCom;
					// The same quantity and unit value are written to several fields (plain, NFCe
					// and 4Dec variants). ValorDaNota handles the Text-based fields, while the
					// 4Dec field gets the parsed number directly through AsFloat.
					ValorDaNota(cds.FieldByName("prod_qCom"), Dados.infNFe.det[i].prod.qCom);
					ValorDaNota(cds.FieldByName("prod_qComNFCe"), Dados.infNFe.det[i].prod.qCom);
					ValorDaNota(cds.FieldByName("prod_vUnCom"), Dados.infNFe.det[i].prod.vUnCom);
					cds.FieldByName("prod_vUnCom4Dec").AsFloat = ConverteStrToFloat(Dados.infNFe.det[i].prod.vUnCom);
					ValorDaNota(cds.FieldByName("prod_vUnComNFCe"), Dados.infNFe.det[i].prod.vUnCom);
					// Product value, insurance and discount are stored as numbers after
					// ConverteStrToFloat. Freight is copied as text.
					cds.FieldByName("prod_vProd").AsFloat = ConverteStrToFloat(Dados.infNFe.det[i].prod.vProd);
					cds.FieldByName("prod_CEANTrib").Text = Dados.infNFe.det[i].prod.cEANTrib;
					cds.FieldByName("prod_uTrib").Text = Dados.infNFe.det[i].prod.uTrib;
					ValorDaNota(cds.FieldByName("prod_qTrib"), Dados.infNFe.det[i].prod.qTrib);
					ValorDaNota(cds.FieldByName("prod_vUnTrib"), Dados.infNFe.det[i].prod.vUnTrib);
					cds.FieldByName("prod_vFrete").Text = Dados.infNFe.det[i].prod.vFrete;
					cds.FieldByName("prod_vSeg").AsFloat = ConverteStrToFloat(Dados.infNFe.det[i].prod.vSeg);
					cds.FieldByName("prod_vDesc").AsFloat = ConverteStrToFloat(Dados.infNFe.det[i].prod.vDesc);
					// Receives the item index so the helper reads the same det entry. It runs
					// before the product-group dispatch and the tax blocks.
					GeraProdDI(Dados, i);
					object[] itensProd = Dados.infNFe.det[i].prod.Items;
					int total = itensProd != null ? itensProd.Length : 0;
					// Dispatches each element of prod.Items by its runtime type to the matching
					// helper, passing both the item index i and the element index k. Elements of
					// any other type are skipped without error.
					for (k = 0; k < total; k++)
					{
						if (Dados.infNFe.det[i].prod.Items[k] is untClasseEnviNFe.TNFeInfNFeDetProdArma)
						{
							GeraProdArma(Dados, i, k);
						}
						else if (Dados.infNFe.det[i].prod.Items[k] is untClasseEnviNFe.TNFeInfNFeDetProdComb)
						{
							GeraProdComb(Dados, i, k);
						}
						else if (Dados.infNFe.det[i].prod.Items[k] is untClasseEnviNFe.TNFeInfNFeDetProdMed)
						{
							GeraProdMed(Dados, i, k);
						}
						else if (Dados.infNFe.det[i].prod.Items[k] is untClasseEnviNFe.TNFeInfNFeDetProdVeicProd)
						{
							GeraProdVeicProd(Dados, i, k);
						}
					}

					// Runs after the infAdProd tag parse, so a positive vTotTrib replaces the
					// tagged value. Example: tag "12,34" with vTotTrib "15.00" leaves 15.00. A
					// vTotTrib that converts to 0 keeps 12.34, or keeps "0.00" when there was no
					// tag.
					if (ConverteStrToFloat(Dados.infNFe.det[i].imposto.vTotTrib) > 0)
					{
						cds.FieldByName("TotalImpostos").AsFloat = ConverteStrToFloat(Dados.infNFe.det[i].imposto.vTotTrib);
					}

					// A fresh placeholder per item means icms is never null at the release check
					// below, even when the item has no ICMS element.
					icms = new untClasseEnviNFe.TNFeInfNFeDetImpostoICMS();
					// Tax elements of different kinds (ICMS, IPI, II) share this one untyped
					// array, so each kind is found by a separate type-checking pass over it.
					object[] itensImposto = Dados.infNFe.det[i].imposto.Items;
					total = itensImposto != null ? itensImposto.Length : 0;
					// If several ICMS elements are present, each one writes over the summary
					// fields and icms ends up referring to the last one. Only the concrete group
					// classes listed below are recognised; an ICMS element holding any other Item
					// type changes no field.
					for (k = 0; k < total; k++)
					{
						if (Dados.infNFe.det[i].imposto.Items[k] is untClasseEnviNFe.TNFeInfNFeDetImpostoICMS)
						{
							icms = (untClasseEnviNFe.TNFeInfNFeDetImpostoICMS)Dados.infNFe.det[i].imposto.Items[k];
							// Normal taxation group: base, rate and value feed the summary
							// columns. The substitution summary is set to "0.00" because this
							// group carries no ST values.
							if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)
							{
								cds.FieldByName("imposto_ICMS_ICMS00_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS00_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS00_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS00_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS00_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS00_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).vICMS;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).vBC;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).vICMS;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).pICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS00)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)
							{
								cds.FieldByName("imposto_ICMS_ICMS10_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS10_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS10_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS10_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS10_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS10_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vICMS;
								cds.FieldByName("imposto_ICMS_ICMS10_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMS10_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMS10_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMS10_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMS10_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMS10_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vICMSST;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS10)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)
							{
								cds.FieldByName("imposto_ICMS_ICMS20_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS20_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS20_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS20_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMS20_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS20_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS20_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).vICMS;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS20)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)
							{
								cds.FieldByName("imposto_ICMS_ICMS30_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS30_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS30_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMS30_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMS30_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMS30_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMS30_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMS30_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).vICMSST;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS30)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS40)
							{
								cds.FieldByName("imposto_ICMS_ICMS40_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS40)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS40_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS40)icms.Item).CST;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS40)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS40)icms.Item).orig;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)
							{
								cds.FieldByName("imposto_ICMS_ICMS51_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS51_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS51_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS51_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMS51_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS51_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS51_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).vICMS;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS51)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)
							{
								cds.FieldByName("imposto_ICMS_ICMS60_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS60_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS60_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).vBCSTRet;
								cds.FieldByName("imposto_ICMS_ICMS60_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).vICMSSTRet;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS60)icms.Item).vICMSSTRet;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)
							{
								cds.FieldByName("imposto_ICMS_ICMS70_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS70_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS70_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS70_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMS70_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS70_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS70_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vICMS;
								cds.FieldByName("imposto_ICMS_ICMS70_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMS70_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMS70_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMS70_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMS70_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMS70_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vICMSST;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS70)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)
							{
								cds.FieldByName("imposto_ICMS_ICMS90_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMS90_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMS90_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMS90_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMS90_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMS90_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMS90_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vICMS;
								cds.FieldByName("imposto_ICMS_ICMS90_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMS90_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMS90_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMS90_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMS90_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMS90_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vICMSST;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMS90)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)
							{
								cds.FieldByName("imposto_ICMS_ICMSPart_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSPart_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMSPart_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMSPart_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMSPart_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMSPart_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMSPart_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vICMS;
								cds.FieldByName("imposto_ICMS_ICMSPart_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMSPart_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMSPart_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMSPart_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMSPart_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMSPart_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vICMSST;
								cds.FieldByName("imposto_ICMS_ICMSPart_pBCOp").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pBCOp;
								cds.FieldByName("imposto_ICMS_ICMSPart_UFST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).UFST;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSPart)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)
							{
								cds.FieldByName("imposto_ICMS_ICMSST_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSST_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).CST;
								cds.FieldByName("imposto_ICMS_ICMSST_vBCSTRet").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vBCSTRet;
								cds.FieldByName("imposto_ICMS_ICMSST_vICMSSTRet").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vICMSSTRet;
								cds.FieldByName("imposto_ICMS_ICMSST_vBCSTDest").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vBCSTDest;
								cds.FieldByName("imposto_ICMS_ICMSST_vICMSSTDest").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vICMSSTDest;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vBCSTRet;
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).CST;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSST)icms.Item).vICMSSTRet;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN101_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN101_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).CSOSN;
								cds.FieldByName("imposto_ICMS_ICMSSN101_pCredSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).pCredSN;
								cds.FieldByName("imposto_ICMS_ICMSSN101_vCredICM").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).vCredICMSSN;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN101)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN102)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN102_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN102)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN102_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN102)icms.Item).CSOSN;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN102)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN102)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN201_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN201_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).CSOSN;
								cds.FieldByName("imposto_ICMS_ICMSSN201_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).vICMSST;
								cds.FieldByName("imposto_ICMS_ICMSSN201_pCredSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).pCredSN;
								cds.FieldByName("imposto_ICMS_ICMSSN201_vCredICM").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).vCredICMSSN;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN201)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN202_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN202_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).CSOSN;
								cds.FieldByName("imposto_ICMS_ICMSSN202_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN202_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMSSN202_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN202_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN202_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMSSN202_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).vICMSST;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN202)icms.Item).vICMSST;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN500_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN500_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).CSOSN;
								cds.FieldByName("imposto_ICMS_ICMSSN500_vBCSTRet").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).vBCSTRet;
								cds.FieldByName("imposto_ICMS_ICMSSN500_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).vICMSSTRet;
								cds.FieldByName("Base_ICMS").Text = "0.00";
								cds.FieldByName("Aliq_ICMS").Text = "0.00";
								cds.FieldByName("Valor_ICMS").Text = "0.00";
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN500)icms.Item).vICMSSTRet;
							}
							else if (icms.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)
							{
								cds.FieldByName("imposto_ICMS_ICMSSN900_orig").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).orig;
								cds.FieldByName("imposto_ICMS_ICMSSN900_cSOSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).CSOSN;
								cds.FieldByName("imposto_ICMS_ICMSSN900_modBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).modBC;
								cds.FieldByName("imposto_ICMS_ICMSSN900_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vBC;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pRedBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pRedBC;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pICMS;
								cds.FieldByName("imposto_ICMS_ICMSSN900_vICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vICMS;
								cds.FieldByName("imposto_ICMS_ICMSSN900_modBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).modBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pMVAST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pMVAST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pRedBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pRedBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_vBCST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vBCST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pICMSST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_vICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vICMSST;
								cds.FieldByName("imposto_ICMS_ICMSSN900_pCredSN").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pCredSN;
								cds.FieldByName("imposto_ICMS_ICMSSN900_vCredICM").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vCredICMSSN;
								cds.FieldByName("Base_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vBC;
								cds.FieldByName("Aliq_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).pICMS;
								cds.FieldByName("Valor_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vICMS;
								cds.FieldByName("CST_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).CSOSN;
								cds.FieldByName("Orig_ICMS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).orig;
								cds.FieldByName("Valor_ICMSST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoICMSICMSSN900)icms.Item).vICMSST;
							}
						}
					}

					// When no ICMS element was found, icms is still the placeholder, which is not
					// in the array, so it is freed here. When an element was found, icms points
					// into the document's array and is left alone. The array is the one read
					// before the ICMS loop.
					if (itensImposto == null || Array.IndexOf(itensImposto, icms) < 0)
					{
						icms.Free();
					}
					// Same placeholder-and-release pattern as ICMS. The tax array is read again so
					// the release check below tests the array this loop scanned.
					ipi = new untClasseEnviNFe.TIpi();
					itensImposto = Dados.infNFe.det[i].imposto.Items;
					total = itensImposto != null ? itensImposto.Length : 0;
					for (k = 0; k < total; k++)
					{
						// The last IPI element found wins for every IPI column. The header fields
						// (producer CNPJ, seal code and quantity, enquadramento code) are written
						// before the Item type is checked.
						if (Dados.infNFe.det[i].imposto.Items[k] is untClasseEnviNFe.TIpi)
						{
							ipi = (untClasseEnviNFe.TIpi)Dados.infNFe.det[i].imposto.Items[k];
							cds.FieldByName("imposto_IPI_cNPJProd").Text = ipi.CNPJProd;
							cds.FieldByName("imposto_IPI_cSelo").Text = ipi.cSelo;
							cds.FieldByName("imposto_IPI_qSelo").Text = ipi.qSelo;
							cds.FieldByName("imposto_IPI_cEnq").Text = ipi.cEnq;
							// A null Item leaves only the header fields set. IPINT stores just its
							// CST, while IPITrib also fills the value columns.
							if (ipi.Item != null)
							{
								if (ipi.Item is untClasseEnviNFe.TIpiIPINT)
								{
									cds.FieldByName("imposto_IPI_IPINT_cST").Text = ((untClasseEnviNFe.TIpiIPINT)ipi.Item).CST;
								}
								else if (ipi.Item is untClasseEnviNFe.TIpiIPITrib)
								{
									cds.FieldByName("imposto_IPI_IPITrib_cST").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).CST;
									// Items and ItemsElementName are parallel arrays:
									// ItemsElementName[m] names which IPI element Items[m] holds.
									// The loop is bounded by Items, so ItemsElementName must be at
									// least as long.
									string[] valoresIpi = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).Items;
									int totalIpi = valoresIpi != null ? valoresIpi.Length : 0;
									for (int m = 0; m < totalIpi; m++)
									{
										// Each recognised element name routes its value to its own
										// column. A name outside these four cases is skipped, and
										// a repeated name keeps the later value.
										switch (((untClasseEnviNFe.TIpiIPITrib)ipi.Item).ItemsElementName[m])
										{
											case untClasseEnviNFe.TributacaoIPI.tivBC:
												cds.FieldByName("imposto_IPI_IPITrib_vBC").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).Items[m];
												break;
											case untClasseEnviNFe.TributacaoIPI.tiqUnid:
												cds.FieldByName("imposto_IPI_IPITrib_qUnid").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).Items[m];
												break;
											case untClasseEnviNFe.TributacaoIPI.tivUnid:
												cds.FieldByName("imposto_IPI_IPITrib_vUnid").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).Items[m];
												break;
											case untClasseEnviNFe.TributacaoIPI.tipIPI:
												cds.FieldByName("imposto_IPI_IPITrib_pIPI").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).Items[m];
												break;
										}
									}

									// vIPI is written for every IPITrib, whichever base and rate
									// elements were present.
									cds.FieldByName("imposto_IPI_IPITrib_vIPI").Text = ((untClasseEnviNFe.TIpiIPITrib)ipi.Item).vIPI;
								}
							}
						}
					}

					// Releases the IPI placeholder only when no IPI element replaced it, so an
					// element owned by Dados is never freed here.
					if (itensImposto == null || Array.IndexOf(itensImposto, ipi) < 0)
					{
						ipi.Free();
					}
					// Placeholder so the loop has a starting value. If several II elements exist,
					// the last one's values remain in the columns.
					impostoII = new untClasseEnviNFe.TNFeInfNFeDetImpostoII();
					itensImposto = Dados.infNFe.det[i].imposto.Items;
					total = itensImposto != null ? itensImposto.Length : 0;
					for (k = 0; k < total; k++)
					{
						if (Dados.infNFe.det[i].imposto.Items[k] is untClasseEnviNFe.TNFeInfNFeDetImpostoII)
						{
							impostoII = (untClasseEnviNFe.TNFeInfNFeDetImpostoII)Dados.infNFe.det[i].imposto.Items[k];
							cds.FieldByName("imposto_II_vBC").Text = impostoII.vBC;
							cds.FieldByName("imposto_II_vDespAdu").Text = impostoII.vDespAdu;
							cds.FieldByName("imposto_II_vII").Text = impostoII.vII;
							cds.FieldByName("imposto_II_vIOF").Text = impostoII.vIOF;
						}
					}

					// PIS is a single object, not part of the shared tax array. Each recognised
					// Item type writes its detail columns and Valor_PIS. An unrecognised or null
					// Item writes nothing.
					if (Dados.infNFe.det[i].imposto.PIS != null)
					{
						if (Dados.infNFe.det[i].imposto.PIS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)
						{
							cds.FieldByName("imposto_PIS_PISAliq_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[i].imposto.PIS.Item).CST;
							cds.FieldByName("imposto_PIS_PISAliq_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[i].imposto.PIS.Item).vBC;
							cds.FieldByName("imposto_PIS_PISAliq_pPIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[i].imposto.PIS.Item).pPIS;
							cds.FieldByName("imposto_PIS_PISAliq_vPIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
							cds.FieldByName("Valor_PIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
						}
						else if (Dados.infNFe.det[i].imposto.PIS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISNT)
						{
							cds.FieldByName("imposto_PIS_PISNT_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISNT)Dados.infNFe.det[i].imposto.PIS.Item).CST;
							cds.FieldByName("Valor_PIS").Text = "0.00";
						}
						else if (Dados.infNFe.det[i].imposto.PIS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)
						{
							cds.FieldByName("imposto_PIS_PISOutr_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).CST;
							// Uses the same parallel-array layout as IPITrib: ItemsElementName[k]
							// tells which PIS element Items[k] is. Elements are routed by name,
							// and vPIS is written after the loop.
							string[] valoresPis = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).Items;
							total = valoresPis != null ? valoresPis.Length : 0;
							for (k = 0; k < total; k++)
							{
								switch (((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).ItemsElementName[k])
								{
									case untClasseEnviNFe.TributacaoPIS.tppPIS:
										cds.FieldByName("imposto_PIS_PISOutr_pPIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoPIS.tpqBCProd:
										cds.FieldByName("imposto_PIS_PISOutr_qBCProd").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoPIS.tpvAliqProd:
										cds.FieldByName("imposto_PIS_PISOutr_vAliqProd").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoPIS.tpvBC:
										cds.FieldByName("imposto_PIS_PISOutr_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).Items[k];
										break;
								}
							}

							cds.FieldByName("imposto_PIS_PISOutr_vPIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
							cds.FieldByName("Valor_PIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
						}
						else if (Dados.infNFe.det[i].imposto.PIS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)
						{
							cds.FieldByName("imposto_PIS_PISQtde_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[i].imposto.PIS.Item).CST;
							cds.FieldByName("imposto_PIS_PISQtde_qBCProd").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[i].imposto.PIS.Item).qBCProd;
							cds.FieldByName("imposto_PIS_PISQtde_vAliqProd").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[i].imposto.PIS.Item).vAliqProd;
							cds.FieldByName("imposto_PIS_PISQtde_vPIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
							cds.FieldByName("Valor_PIS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[i].imposto.PIS.Item).vPIS;
						}
					}

					// Runs after the PIS block, so when PISST is present its vPIS replaces the
					// Valor_PIS written above. Example: PIS vPIS "1.65" with PISST vPIS "0.80"
					// leaves Valor_PIS "0.80".
					if (Dados.infNFe.det[i].imposto.PISST != null)
					{
						string[] valoresPisSt = Dados.infNFe.det[i].imposto.PISST.Items;
						total = valoresPisSt != null ? valoresPisSt.Length : 0;
						for (k = 0; k < total; k++)
						{
							// Uses the same parallel Items / ItemsElementName layout as PISOutr,
							// with the values sent to the PISST columns.
							switch (Dados.infNFe.det[i].imposto.PISST.ItemsElementName[k])
							{
								case untClasseEnviNFe.TributacaoPIS.tppPIS:
									cds.FieldByName("imposto_PISST_pPIS").Text = Dados.infNFe.det[i].imposto.PISST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoPIS.tpqBCProd:
									cds.FieldByName("imposto_PISST_qBCProd").Text = Dados.infNFe.det[i].imposto.PISST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoPIS.tpvAliqProd:
									cds.FieldByName("imposto_PISST_vAliqProd").Text = Dados.infNFe.det[i].imposto.PISST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoPIS.tpvBC:
									cds.FieldByName("imposto_PISST_vBC").Text = Dados.infNFe.det[i].imposto.PISST.Items[k];
									break;
							}
						}

						cds.FieldByName("imposto_PISST_vPIS").Text = Dados.infNFe.det[i].imposto.PISST.vPIS;
						cds.FieldByName("Valor_PIS").Text = Dados.infNFe.det[i].imposto.PISST.vPIS;
					}

					// Same structure as PIS, writing Valor_COFINS. Several column names are
					// shortened here (pCOF, vCOF, qBCP, vAliq), so field names must match these
					// strings exactly.
					if (Dados.infNFe.det[i].imposto.COFINS != null)
					{
						if (Dados.infNFe.det[i].imposto.COFINS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)
						{
							cds.FieldByName("imposto_COFINS_COFINSAliq_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[i].imposto.COFINS.Item).CST;
							cds.FieldByName("imposto_COFINS_COFINSAliq_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[i].imposto.COFINS.Item).vBC;
							cds.FieldByName("imposto_COFINS_COFINSAliq_pCOF").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[i].imposto.COFINS.Item).pCOFINS;
							cds.FieldByName("imposto_COFINS_COFINSAliq_vCOF").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
							cds.FieldByName("Valor_COFINS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
						}
						else if (Dados.infNFe.det[i].imposto.COFINS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSNT)
						{
							cds.FieldByName("imposto_COFINS_COFINSNT_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSNT)Dados.infNFe.det[i].imposto.COFINS.Item).CST;
							cds.FieldByName("Valor_COFINS").Text = "0.00";
						}
						else if (Dados.infNFe.det[i].imposto.COFINS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)
						{
							cds.FieldByName("imposto_COFINS_COFINSOutr_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).CST;
							// Parallel Items / ItemsElementName arrays routed by element name,
							// with vCOFINS written after the loop.
							string[] valoresCofins = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).Items;
							total = valoresCofins != null ? valoresCofins.Length : 0;
							for (k = 0; k < total; k++)
							{
								switch (((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).ItemsElementName[k])
								{
									case untClasseEnviNFe.TributacaoCOFINS.tcpCOFINS:
										cds.FieldByName("imposto_COFINS_COFINSOutr_pCOF").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoCOFINS.tcqBCProd:
										cds.FieldByName("imposto_COFINS_COFINSOutr_qBCP").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoCOFINS.tcvAliqProd:
										cds.FieldByName("imposto_COFINS_COFINSOutr_vAliq").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).Items[k];
										break;
									case untClasseEnviNFe.TributacaoCOFINS.tcvBC:
										cds.FieldByName("imposto_COFINS_COFINSOutr_vBC").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).Items[k];
										break;
								}
							}

							cds.FieldByName("imposto_COFINS_COFINSOutr_vCOF").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
							cds.FieldByName("Valor_COFINS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
						}
						else if (Dados.infNFe.det[i].imposto.COFINS.Item is untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)
						{
							cds.FieldByName("imposto_COFINS_COFINSQtde_cST").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[i].imposto.COFINS.Item).CST;
							cds.FieldByName("imposto_COFINS_COFINSQtde_qBCP").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[i].imposto.COFINS.Item).qBCProd;
							cds.FieldByName("imposto_COFINS_COFINSQtde_vAliq").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[i].imposto.COFINS.Item).vAliqProd;
							cds.FieldByName("imposto_COFINS_COFINSQtde_vCOF").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
							cds.FieldByName("Valor_COFINS").Text = ((untClasseEnviNFe.TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[i].imposto.COFINS.Item).vCOFINS;
						}
					}

					// Runs after COFINS, so when COFINSST is present its vCOFINS replaces
					// Valor_COFINS, just as PISST does for PIS.
					if (Dados.infNFe.det[i].imposto.COFINSST != null)
					{
						string[] valoresCofinsSt = Dados.infNFe.det[i].imposto.COFINSST.Items;
						total = valoresCofinsSt != null ? valoresCofinsSt.Length : 0;
						for (k = 0; k < total; k++)
						{
							// Values are routed by element name into the COFINSST columns. Element
							// names not listed are skipped.
							switch (Dados.infNFe.det[i].imposto.COFINSST.ItemsElementName[k])
							{
								case untClasseEnviNFe.TributacaoCOFINS.tcpCOFINS:
									cds.FieldByName("imposto_COFINS_COFINSST_pCOFINS").Text = Dados.infNFe.det[i].imposto.COFINSST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoCOFINS.tcqBCProd:
									cds.FieldByName("imposto_COFINS_COFINSST_qBCProd").Text = Dados.infNFe.det[i].imposto.COFINSST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoCOFINS.tcvAliqProd:
									cds.FieldByName("imposto_COFINS_COFINSST_vAliq").Text = Dados.infNFe.det[i].imposto.COFINSST.Items[k];
									break;
								case untClasseEnviNFe.TributacaoCOFINS.tcvBC:
									cds.FieldByName("imposto_COFINS_COFINSST_vBC").Text = Dados.infNFe.det[i].imposto.COFINSST.Items[k];
									break;
							}
						}

						cds.FieldByName("imposto_COFINS_COFINSST_vCOFINS").Text = Dados.infNFe.det[i].imposto.COFINSST.vCOFINS;
						cds.FieldByName("Valor_COFINS").Text = Dados.infNFe.det[i].imposto.COFINSST.vCOFINS;
					}
				}

				// An exception from Post is caught for each item, so later items are still
				// appended. The message is shown only when config.ExibirMensagens is set;
				// otherwise the failure is silent. Exceptions raised while filling fields are
				// outside this block and end the method.
				try
				{
					cds.Post();
				}
				catch (System.Exception ex)
				{
					if (config.ExibirMensagens)
					{
						System.Windows.Forms.MessageBox.Show(ex.Message);
					}
				}
			}

			// Frees the configuration object returned by GerarObjeto, after the last item's record
			// has been posted or has failed.
			config.Free();
		}
	}
}
