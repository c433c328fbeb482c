/*
 * Fills the CF-e datasets of DMCFe's DM2 from a parsed TCFe and finds the stored XML of a sold
 * CF-e by its key. GeraDetCFe, GeraPgtoCFe and GeraObsFiscoCFe each append rows that are tied to
 * the receipt by the Id field. Their numbers go through ConverteStrToFloat, so a missing or empty
 * value becomes 0. None of them opens or clears its dataset, so the caller prepares the datasets
 * and the rows add to whatever they already hold.
 */
using System;
using System.IO;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace untRotinas.Units
{
	public sealed partial class untRotinas
	{
		/// <summary>
		/// One cdsCFeDet record per item of the CF-e, keyed by the receipt's Id without its "CFe"
		/// prefix (as cdsCFe holds it). The imp* flags tell the receipt which item lines to print.
		/// </summary>
		public static void GeraDetCFe(untClasseSATCFe.TCFe CFe)
		{
			TClientDataSet cds = DMCFe.Units.DMCFe.DM2.cdsCFeDet;
			foreach (untClasseSATCFe.envCFeCFeInfCFeDet Det in CFe.infCFe.det)
			{
				// A null item gets no row. nItem comes from the item itself, so a skipped entry
				// leaves a gap instead of renumbering the items that follow.
				if (Det == null)
					continue;
				cds.Append();
				cds.FieldByName("Id").Text = Copy(CFe.infCFe.Id, 4, int.MaxValue);
				cds.FieldByName("nItem").Text = Det.nItem;
				cds.FieldByName("cProd").Text = Det.prod.cProd;
				cds.FieldByName("xProd").Text = Det.prod.xProd;
				cds.FieldByName("uCom").Text = Det.prod.uCom;
				cds.FieldByName("qCom").AsFloat = ConverteStrToFloat(Det.prod.qCom);
				cds.FieldByName("vUnCom").AsFloat = ConverteStrToFloat(Det.prod.vUnCom);
				cds.FieldByName("vProd").AsFloat = ConverteStrToFloat(Det.prod.vProd);
				cds.FieldByName("vDesc").AsFloat = ConverteStrToFloat(Det.prod.vDesc);
				cds.FieldByName("vOutro").AsFloat = ConverteStrToFloat(Det.prod.vOutro);
				cds.FieldByName("vRatDesc").AsFloat = ConverteStrToFloat(Det.prod.vRatDesc);
				cds.FieldByName("vRatAcr").AsFloat = ConverteStrToFloat(Det.prod.vRatAcr);
				// A value of "0.50" gives 0.5 and sets the flag to true. A missing value or "0.00"
				// gives 0 and false, so the receipt prints the line only for a nonzero amount.
				cds.FieldByName("impDescontoItem").AsBoolean = ConverteStrToFloat(Det.prod.vDesc) > 0;
				cds.FieldByName("impAcrescimoItem").AsBoolean = ConverteStrToFloat(Det.prod.vOutro) > 0;
				cds.FieldByName("impRateioDesconto").AsBoolean = ConverteStrToFloat(Det.prod.vRatDesc) > 0;
				cds.FieldByName("impRateioAcrescimo").AsBoolean = ConverteStrToFloat(Det.prod.vRatAcr) > 0;
				// When there is no imposto group, imposto_vItem12741, the ISSQN values and both
				// ISSQN flags are left unset on the new record.
				if (Det.imposto != null)
				{
					cds.FieldByName("imposto_vItem12741").AsFloat = ConverteStrToFloat(Det.imposto.vItem12741);
					// Item holds a single tax group. For any group other than ISSQN the cast
					// yields null, the ISSQN values stay unset and both flags below become false.
					untClasseSATCFe.envCFeCFeInfCFeDetImpostoISSQN ISSQN = Det.imposto.Item as untClasseSATCFe.envCFeCFeInfCFeDetImpostoISSQN;
					if (ISSQN != null)
					{
						cds.FieldByName("issqn_vDeducISSQN").AsFloat = ConverteStrToFloat(ISSQN.vDeducISSQN);
						cds.FieldByName("issqn_vBC").AsFloat = ConverteStrToFloat(ISSQN.vBC);
					}
					cds.FieldByName("impDeducaoISSQN").AsBoolean = ISSQN != null && ConverteStrToFloat(ISSQN.vDeducISSQN) > 0;
					cds.FieldByName("impBaseCalculoISSQN").AsBoolean = ISSQN != null && ConverteStrToFloat(ISSQN.vBC) > 0;
				}
				cds.Post();
			}
		}

		/// <summary>One cdsCFePgto record per payment means, its code printed as the means' name.</summary>
		public static void GeraPgtoCFe(untClasseSATCFe.TCFe CFe)
		{
			TClientDataSet cds = DMCFe.Units.DMCFe.DM2.cdsCFePgto;
			int Seq = 0;
			// A missing MP array is treated as empty, so the receipt gets no payment rows.
			foreach (untClasseSATCFe.envCFeCFeInfCFePgtoMP MP in CFe.infCFe.pgto.MP ?? new untClasseSATCFe.envCFeCFeInfCFePgtoMP[0])
			{
				if (MP == null)
					continue;
				// seq counts only the non-null entries and starts at 1, so the entries [a, null,
				// b] give seq 1 and 2.
				Seq++;
				cds.Append();
				cds.FieldByName("Id").Text = Copy(CFe.infCFe.Id, 4, int.MaxValue);
				cds.FieldByName("seq").Text = SysUtils.IntToStr(Seq);
				// The code is trimmed before matching, so " 03" maps to "Cartão de Crédito". Any
				// code not listed, including an empty one, becomes "Outros".
				switch (SysUtils.Trim(MP.cMP))
				{
					case "01": cds.FieldByName("cMP").Text = "Dinheiro"; break;
					case "02": cds.FieldByName("cMP").Text = "Cheque"; break;
					case "03": cds.FieldByName("cMP").Text = "Cartão de Crédito"; break;
					case "04": cds.FieldByName("cMP").Text = "Cartão de Débito"; break;
					case "05": cds.FieldByName("cMP").Text = "Crédito Loja"; break;
					case "10": cds.FieldByName("cMP").Text = "Vale Alimentação"; break;
					case "11": cds.FieldByName("cMP").Text = "Vale Refeição"; break;
					case "12": cds.FieldByName("cMP").Text = "Vale Presente"; break;
					case "13": cds.FieldByName("cMP").Text = "Vale Combustível"; break;
					default: cds.FieldByName("cMP").Text = "Outros"; break;
				}
				cds.FieldByName("vMP").AsFloat = ConverteStrToFloat(MP.vMP);
				cds.Post();
			}
		}

		/// <summary>One cdsCFeObsFisco record per note of the fisco (obsFisco) in the CF-e.</summary>
		public static void GeraObsFiscoCFe(untClasseSATCFe.TCFe CFe)
		{
			TClientDataSet cds = DMCFe.Units.DMCFe.DM2.cdsCFeObsFisco;
			int Seq = 0;
			foreach (untClasseSATCFe.envCFeCFeInfCFeObsFisco Obs in CFe.infCFe.obsFisco)
			{
				if (Obs == null)
					continue;
				Seq++;
				cds.Append();
				cds.FieldByName("Id").Text = Copy(CFe.infCFe.Id, 4, int.MaxValue);
				cds.FieldByName("seq").Text = SysUtils.IntToStr(Seq);
				cds.FieldByName("xCampo").Text = Obs.xCampo;
				cds.FieldByName("xTexto").Text = Obs.xTexto;
				cds.Post();
			}
		}

		/// <summary>
		/// The sold CF-e whose Id is Chave, as the sale stored it: PastaXMLRetornoSAT\yyyy\mm\dd\Id.xml,
		/// looked for in the folders of this year and the five before; null when it is in none.
		/// </summary>
		public static untClasseSATCFe.TCFe BuscaCFe(string Chave)
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			// A null folder becomes "", so the year folders are then looked up relative to the
			// working directory.
			string Pasta = (Config.PastaXMLRetornoSAT ?? "").Replace('\\', Path.DirectorySeparatorChar);
			Config.Free();
			// The years run from the current one downward, six folders in all, so a copy in a
			// newer year wins.
			for (int Ano = DateTime.Now.Year; Ano >= DateTime.Now.Year - 5; Ano--)
			{
				string PastaAno = Path.Combine(Pasta, Ano.ToString("0000"));
				if (!Directory.Exists(PastaAno))
					continue;
				// The search matches the exact file name in every subfolder. The first match is
				// parsed and returned at once, and XmlResolver is null so no external resource is
				// fetched while loading.
				foreach (string Arquivo in Directory.GetFiles(PastaAno, Chave + ".xml", SearchOption.AllDirectories))
				{
					System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
					Doc.XmlResolver = null;
					Doc.Load(Arquivo);
					untClasseSATCFe.TCFe CFe = new untClasseSATCFe.TCFe();
					return (untClasseSATCFe.TCFe)CFe.GerarObjeto(Doc);
				}
			}
			// Reached when none of the year folders exists or none of them holds the file.
			return null;
		}
	}
}
