using System;
using System.Windows.Forms;
using System.Xml;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace untRotinas.Units
{
	public sealed partial class untRotinas
	{
		/// <summary>
		/// Delphi-style 1-based substring that never throws. A null text, a start past the end or a
		/// count of zero or less gives "". A start below 1 counts as 1, and the count is clipped to
		/// what remains, so Copy("ABCDEF", 4, 10) gives "DEF".
		/// </summary>
#if INTEGRADOR_REPEATS // the same Copy stands in untRotinas.Helpers.cs
		private static string Copy(string Texto, int Indice, int Quantidade)
		{
			if (Texto == null)
			{
				return "";
			}
			if (Indice < 1)
			{
				Indice = 1;
			}
			if (Indice > Texto.Length || Quantidade <= 0)
			{
				return "";
			}
			if (Quantidade > Texto.Length - Indice + 1)
			{
				Quantidade = Texto.Length - Indice + 1;
			}
			return Texto.Substring(Indice - 1, Quantidade);
		}
#endif

		/// <summary>
		/// Fills the four report datasets from every receipt in ListaCFe, then runs one report over
		/// all of them.
		/// </summary>
		public static void ImprimeCFe(TStringList ListaCFe, string NumeroCopias, string Impressora, string Visualizar)
		{
			untClasseSATCFe.TCFe CFe = default(untClasseSATCFe.TCFe);
			TClientDataSet cdsCFe = default(Elrevia.Vcl.TClientDataSet);
			XmlDocument xmlLeitura = default(System.Xml.XmlDocument);
			TBitmap BmpQRCode = default(Elrevia.Vcl.TBitmap);
			int I = 0;
			string Arquivo = "";
			Taldara.Rave.TRavePage Pagina = default(Taldara.Rave.TRavePage);
			Taldara.Rave.TRaveBitmap ImgLogomarca = default(Taldara.Rave.TRaveBitmap);
			Taldara.Rave.TRaveDataText dtFantasia = default(Taldara.Rave.TRaveDataText);
			Taldara.Rave.TRaveDataText dtNome = default(Taldara.Rave.TRaveDataText);
			Taldara.Rave.TRaveDataMemo dtEndereco = default(Taldara.Rave.TRaveDataMemo);
			Taldara.Rave.TRaveDataText dtDescontosAcrescimos = default(Taldara.Rave.TRaveDataText);
			Taldara.Rave.TRaveDataBand dbObsFisco = default(Taldara.Rave.TRaveDataBand);
			Taldara.Rave.TRaveBand bndTotalDescontosAcrescimosItem = default(Taldara.Rave.TRaveBand);
			Taldara.Rave.TRaveBand bndDescontoSubtotal = default(Taldara.Rave.TRaveBand);
			Taldara.Rave.TRaveBand bndAcrescimoSubtotal = default(Taldara.Rave.TRaveBand);
			Taldara.Rave.TRaveBand bndTroco = default(Taldara.Rave.TRaveBand);
			Taldara.Rave.TRaveBand bndDadosEntrega = default(Taldara.Rave.TRaveBand);
			System.Drawing.Printing.PrinterSettings TempPrinter = default(System.Drawing.Printing.PrinterSettings);
			string PreviousPrinter = "";
			string ModeloCFe = "";
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();

			Config = ((untClasseConfig.TConfig)Config.GerarObjeto());
			// These separators are process-wide and stay set after this method returns. They make
			// StrToFloat read "12.50" and FormatFloat write "." in the QR payload.
			SysUtils.ThousandSeparator = ",";
			SysUtils.DecimalSeparator = ".";
			DMCFe.Units.DMCFe.DM2.cdsCFe.CreateDataSet();
			DMCFe.Units.DMCFe.DM2.cdsCFeDet.CreateDataSet();
			DMCFe.Units.DMCFe.DM2.cdsCFePgto.CreateDataSet();
			DMCFe.Units.DMCFe.DM2.cdsCFeObsFisco.CreateDataSet();

			DMCFe.Units.DMCFe.DM2.cdsCFe.Open();
			DMCFe.Units.DMCFe.DM2.cdsCFeDet.Open();
			DMCFe.Units.DMCFe.DM2.cdsCFePgto.Open();
			DMCFe.Units.DMCFe.DM2.cdsCFeObsFisco.Open();

			cdsCFe = DMCFe.Units.DMCFe.DM2.cdsCFe;
			for (I = 0; I <= (ListaCFe.Count - 1); I++)
			{
				xmlLeitura = new System.Xml.XmlDocument();
				xmlLeitura.XmlResolver = null;
				// Each entry must hold a '|'. Only the text before the first one is used as the
				// XML file path.
				xmlLeitura.Load(Copy(ListaCFe.get_Strings(I).ToString(), 1, (Elrevia.Delphi.Units.System.Pos("|", ListaCFe.get_Strings(I).ToString()) - 1)));
				// In PDF mode the report goes to the receipt's own name with .pdf (the last one of the list).
				Arquivo = System.IO.Path.ChangeExtension(Copy(ListaCFe.get_Strings(I).ToString(), 1, (Elrevia.Delphi.Units.System.Pos("|", ListaCFe.get_Strings(I).ToString()) - 1)), ".pdf");

				CFe = new untClasseSATCFe.TCFe();
				CFe = ((untClasseSATCFe.TCFe)CFe.GerarObjeto(xmlLeitura));

				cdsCFe.Insert();
				// Drops the first three characters of Id.
				cdsCFe.FieldByName("Id").Text = Copy(CFe.infCFe.Id, 4, int.MaxValue);
				// Splits the 44 remaining characters into 11 dot-separated groups of 4. A shorter
				// Id still gets every dot, with empty trailing groups.
				cdsCFe.FieldByName("IdFormatado").Text = Copy(cdsCFe.FieldByName("Id").Text, 1, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 5, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 9, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 13, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 17, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 21, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 25, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 29, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 33, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 37, 4) + "." + Copy(cdsCFe.FieldByName("Id").Text, 41, 4);

				// ide
				if (CFe.infCFe.ide != null)
				{
					cdsCFe.FieldByName("ide_cUF").Text = CFe.infCFe.ide.cUF;
					cdsCFe.FieldByName("ide_nserieSAT").Text = CFe.infCFe.ide.nserieSAT;
					cdsCFe.FieldByName("ide_nCFe").Text = CFe.infCFe.ide.nCFe;
					// dEmi is read as yyyymmdd and rebuilt with '-' before StrToDate parses it.
					cdsCFe.FieldByName("ide_dEmi").AsDateTime = SysUtils.StrToDate(Copy(CFe.infCFe.ide.dEmi, 1, 4) + "-" + Copy(CFe.infCFe.ide.dEmi, 5, 2) + "-" + Copy(CFe.infCFe.ide.dEmi, 7, 2));
					// hEmi "143005" becomes "14:30:05".
					cdsCFe.FieldByName("ide_hEmi").AsDateTime = SysUtils.StrToTime(Copy(CFe.infCFe.ide.hEmi, 1, 2) + ":" + Copy(CFe.infCFe.ide.hEmi, 3, 2) + ":" + Copy(CFe.infCFe.ide.hEmi, 5, 2));
				}

				// emit
				if (CFe.infCFe.emit != null)
				{
					// 14 digits are masked as CNPJ, so "12345678000190" becomes
					// "12.345.678/0001-90".
					cdsCFe.FieldByName("emit_CNPJ").Text = Copy(CFe.infCFe.emit.CNPJ, 1, 2) + "." + Copy(CFe.infCFe.emit.CNPJ, 3, 3) + "." + Copy(CFe.infCFe.emit.CNPJ, 6, 3) + "/" + Copy(CFe.infCFe.emit.CNPJ, 9, 4) + "-" + Copy(CFe.infCFe.emit.CNPJ, 13, 2);
					cdsCFe.FieldByName("emit_IE").Text = CFe.infCFe.emit.IE;
					cdsCFe.FieldByName("emit_xNome").Text = CFe.infCFe.emit.xNome;
					cdsCFe.FieldByName("emit_xFant").Text = CFe.infCFe.emit.xFant;
					cdsCFe.FieldByName("emit_xLgr").Text = CFe.infCFe.emit.enderEmit.xLgr;
					cdsCFe.FieldByName("emit_nro").Text = CFe.infCFe.emit.enderEmit.nro;
					cdsCFe.FieldByName("emit_xCpl").Text = CFe.infCFe.emit.enderEmit.xCpl;
					cdsCFe.FieldByName("emit_xBairro").Text = CFe.infCFe.emit.enderEmit.xBairro;
					cdsCFe.FieldByName("emit_xMun").Text = CFe.infCFe.emit.enderEmit.xMun;
					cdsCFe.FieldByName("emit_IM").Text = CFe.infCFe.emit.IM;
				}

				// dest
				if (CFe.infCFe.dest != null)
				{
					if (CFe.infCFe.dest.ItemElementName == untClasseSATCFe.TipoDocumento.tdCNPJ)
					{
						cdsCFe.FieldByName("dest_CPFCNPJ").Text = Copy(CFe.infCFe.dest.Item, 1, 2) + "." + Copy(CFe.infCFe.dest.Item, 3, 3) + "." + Copy(CFe.infCFe.dest.Item, 6, 3) + "/" + Copy(CFe.infCFe.dest.Item, 9, 4) + "-" + Copy(CFe.infCFe.dest.Item, 13, 2);
					}
					else
					{
						if (CFe.infCFe.dest.ItemElementName == untClasseSATCFe.TipoDocumento.tdCPF)
						{
							// 11 digits are masked as CPF, so "12345678901" becomes
							// "123.456.789-01".
							cdsCFe.FieldByName("dest_CPFCNPJ").Text = Copy(CFe.infCFe.dest.Item, 1, 3) + "." + Copy(CFe.infCFe.dest.Item, 4, 3) + "." + Copy(CFe.infCFe.dest.Item, 7, 3) + "-" + Copy(CFe.infCFe.dest.Item, 10, 2);
						}
					}
					cdsCFe.FieldByName("dest_xNome").Text = CFe.infCFe.dest.xNome;
				}

				//Det
				if (CFe.infCFe.det != null)
				{
					GeraDetCFe(CFe);
				}

				//Total
				if (CFe.infCFe.total.ICMSTot != null)
				{
					cdsCFe.FieldByName("total_vProd").AsFloat = ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vProd);
					// Net adjustment is vOutro minus vDesc, so a positive value is a surcharge.
					// For vOutro 2.00 and vDesc 5.00 it stores -3.00.
					cdsCFe.FieldByName("total_DescontosAcrescimos").AsFloat = (ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vOutro) - ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vDesc));
					cdsCFe.FieldByName("total_vDescSubtot").AsFloat = ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vDesc);
					cdsCFe.FieldByName("total_vAcresSubtot").AsFloat = ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vOutro);
					cdsCFe.FieldByName("total_vCFeLei12741").AsFloat = ConverteStrToFloat(CFe.infCFe.total.vCFeLei12741);
					cdsCFe.FieldByName("total_vCFe").AsFloat = ConverteStrToFloat(CFe.infCFe.total.vCFe);
				}

				if (CFe.infCFe.pgto != null)
				{
					// A blank change amount is stored as zero rather than parsed.
					if (string.IsNullOrEmpty(SysUtils.Trim(CFe.infCFe.pgto.vTroco)))
					{
						cdsCFe.FieldByName("pgto_vTroco").AsFloat = 0.00d;
					}
					else
					{
						cdsCFe.FieldByName("pgto_vTroco").AsFloat = SysUtils.StrToFloat(CFe.infCFe.pgto.vTroco);
					}
					GeraPgtoCFe(CFe);
				}

				if (CFe.infCFe.entrega != null)
				{
					cdsCFe.FieldByName("entrega_xLgr").Text = CFe.infCFe.entrega.xLgr;
					cdsCFe.FieldByName("entrega_nro").Text = CFe.infCFe.entrega.nro;
					cdsCFe.FieldByName("entrega_xCpl").Text = CFe.infCFe.entrega.xCpl;
					cdsCFe.FieldByName("entrega_xBairro").Text = CFe.infCFe.entrega.xBairro;
					cdsCFe.FieldByName("entrega_xMun").Text = CFe.infCFe.entrega.xMun;
					cdsCFe.FieldByName("entrega_UF").Text = CFe.infCFe.entrega.UF;
				}

				// infAdic
				if (CFe.infCFe.infAdic != null)
				{
					cdsCFe.FieldByName("infadic_infCpl").Text = CFe.infCFe.infAdic.infCpl;
				}

				if (CFe.infCFe.obsFisco != null)
				{
					GeraObsFiscoCFe(CFe);
				}

				if (CFe.infCFe.dest != null)
				{
					// QR payload is Id|yyyyMMddHHmmss|total|buyer document|signature. The document
					// is the raw Item, not the masked one. A total of 1234.5 is written as
					// "1234.50", with no thousands separator.
					Quricol.Barcode.QRCode.GenerateBitmap(
														SysUtils.ExtractFilePath(Application.ExecutablePath) + CFe.infCFe.Id.Substring(3) + "-qrcode.bmp",
														cdsCFe.FieldByName("Id").AsString + "|" +
														SysUtils.FormatFloat("0000", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Year()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Month()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Day()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Hour()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Minute()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Second()) + "|" +
														SysUtils.FormatFloat("########0.00", (double)cdsCFe.FieldByName("total_vCFe").AsCurrency) + "|" +
														CFe.infCFe.dest.Item + "|" +
														CFe.infCFe.ide.assinaturaQRCODE, 0, 4, Quricol.Barcode.ErrorCorrectionLevel.Medium);

				}
				else
				{
					// Without a buyer the document field stays empty, which gives "||" before the
					// signature.
					Quricol.Barcode.QRCode.GenerateBitmap(
														SysUtils.ExtractFilePath(Application.ExecutablePath) + CFe.infCFe.Id.Substring(3) + "-qrcode.bmp",
														cdsCFe.FieldByName("Id").AsString + "|" +
														SysUtils.FormatFloat("0000", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Year()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Month()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_dEmi").AsDateTime.Day()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Hour()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Minute()) +
														SysUtils.FormatFloat("00", cdsCFe.FieldByName("ide_hEmi").AsDateTime.Second()) + "|" +
														SysUtils.FormatFloat("########0.00", (double)cdsCFe.FieldByName("total_vCFe").AsCurrency) + "|" +
														"|" +
														CFe.infCFe.ide.assinaturaQRCODE, 0, 4, Quricol.Barcode.ErrorCorrectionLevel.Medium);
				}

				// The bitmap is written next to the executable and must be loaded before the file
				// is deleted. It is copied into the blob field before Post.
				BmpQRCode = new Elrevia.Vcl.TBitmap();
				BmpQRCode.LoadFromFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + CFe.infCFe.Id.Substring(3) + "-qrcode.bmp");
				SysUtils.DeleteFile(SysUtils.ExtractFilePath(Application.ExecutablePath) + CFe.infCFe.Id.Substring(3) + "-qrcode.bmp");
				cdsCFe.FieldByName("ide_QRCode").Assign(BmpQRCode);
				BmpQRCode.Free();

				cdsCFe.Post();

				CFe.Free();
				Elrevia.Delphi.TObjectHelper.Free(xmlLeitura);
			}

			// Rewinds every dataset so the report starts at the first receipt and its details.
			DMCFe.Units.DMCFe.DM2.cdsCFe.First();
			DMCFe.Units.DMCFe.DM2.cdsCFeDet.First();
			DMCFe.Units.DMCFe.DM2.cdsCFePgto.First();
			DMCFe.Units.DMCFe.DM2.cdsCFeObsFisco.First();
			DMCFe.Units.DMCFe.DM2.RvProject1.ProjectFile = SysUtils.ExtractFilePath(Application.ExecutablePath) + "Report\\Integrador.rav";
			DMCFe.Units.DMCFe.DM2.RvProject1.Open();

			// The first two characters of ModeloCFe pick the layout: "02" selects the 50 layout,
			// while "01" or anything else selects the 80 layout.
			if (string.Equals(Copy(Config.ModeloCFe, 1, 2), "01"))
			{
				ModeloCFe = "rptCFe80";
			}
			else if (string.Equals(Copy(Config.ModeloCFe, 1, 2), "02"))
			{
				ModeloCFe = "rptCFe50";
			}
			else
			{
				ModeloCFe = "rptCFe80";
			}

			// All later component lookups are scoped to this page. The logo and header texts are
			// null-checked, but the bands and dtDescontosAcrescimos are used without checks, so
			// the layout must contain them.
			Pagina = ((Taldara.Rave.TRavePage)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent(ModeloCFe + ".Page1", null));
			ImgLogomarca = ((Taldara.Rave.TRaveBitmap)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("imgLogomarca", Pagina));

			if (ImgLogomarca != null)
			{
				ImgLogomarca.Image.LoadFromFile(Config.LogomarcaCFe);
				ImgLogomarca.MatchSide = Taldara.Rave.TMatchSide.msInside;
				if (Config.TamanhoLogomarcaCFe > 0)
				{
					// Sizes in the settings are hundredths, so 250 becomes 2.5. Zero or negative
					// keeps the width or position from the layout.
					ImgLogomarca.Width = (Config.TamanhoLogomarcaCFe / 100.0d);
				}
				if (Config.PosicaoLogomarcaCFe > 0)
				{
					ImgLogomarca.Left = (Config.PosicaoLogomarcaCFe / 100.0d);
				}
			}
			dtFantasia = ((Taldara.Rave.TRaveDataText)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtFantasia", Pagina));
			dtNome = ((Taldara.Rave.TRaveDataText)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtNome", Pagina));
			dtEndereco = ((Taldara.Rave.TRaveDataMemo)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtEndereco", Pagina));
			dtDescontosAcrescimos = ((Taldara.Rave.TRaveDataText)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dtDescontosAcrescimos", Pagina));
			// Accepted codes are L, C, R and J (block), matched case-sensitively. Any other value
			// centers the header.
			if (string.Equals(Config.AlinhamentoCabecCFe, "L"))
			{
				if (dtFantasia != null)
				{
					dtFantasia.FontJustify = Taldara.Rave.TPrintJustify.pjLeft;
				}
				if (dtNome != null)
				{
					dtNome.FontJustify = Taldara.Rave.TPrintJustify.pjLeft;
				}
				if (dtEndereco != null)
				{
					dtEndereco.FontJustify = Taldara.Rave.TPrintJustify.pjLeft;
				}
			}
			else
			{
				if (string.Equals(Config.AlinhamentoCabecCFe, "C"))
				{
					if (dtFantasia != null)
					{
						dtFantasia.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
					}
					if (dtNome != null)
					{
						dtNome.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
					}
					if (dtEndereco != null)
					{
						dtEndereco.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
					}
				}
				else
				{
					if (string.Equals(Config.AlinhamentoCabecCFe, "R"))
					{
						if (dtFantasia != null)
						{
							dtFantasia.FontJustify = Taldara.Rave.TPrintJustify.pjRight;
						}
						if (dtNome != null)
						{
							dtNome.FontJustify = Taldara.Rave.TPrintJustify.pjRight;
						}
						if (dtEndereco != null)
						{
							dtEndereco.FontJustify = Taldara.Rave.TPrintJustify.pjRight;
						}
					}
					else
					{
						if (string.Equals(Config.AlinhamentoCabecCFe, "J"))
						{
							if (dtFantasia != null)
							{
								dtFantasia.FontJustify = Taldara.Rave.TPrintJustify.pjBlock;
							}
							if (dtNome != null)
							{
								dtNome.FontJustify = Taldara.Rave.TPrintJustify.pjBlock;
							}
							if (dtEndereco != null)
							{
								dtEndereco.FontJustify = Taldara.Rave.TPrintJustify.pjBlock;
							}
						}
						else
						{
							if (dtFantasia != null)
							{
								dtFantasia.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
							}
							if (dtNome != null)
							{
								dtNome.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
							}
							if (dtEndereco != null)
							{
								dtEndereco.FontJustify = Taldara.Rave.TPrintJustify.pjCenter;
							}
						}
					}
				}
			}
			dbObsFisco = ((Taldara.Rave.TRaveDataBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("dbObsFisco", Pagina));
			bndTotalDescontosAcrescimosItem = ((Taldara.Rave.TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndTotalDescontosAcrescimosItem", Pagina));
			bndDescontoSubtotal = ((Taldara.Rave.TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndDescontoSubtotal", Pagina));
			bndAcrescimoSubtotal = ((Taldara.Rave.TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndAcrescimoSubtotal", Pagina));
			bndTroco = ((Taldara.Rave.TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndTroco", Pagina));
			bndDadosEntrega = ((Taldara.Rave.TRaveBand)DMCFe.Units.DMCFe.DM2.RvProject1.ProjMan.FindRaveComponent("bndDadosEntrega", Pagina));

			// CFe here is the object left by the loop, which is the last receipt in the list.
			// These visibility choices apply to the whole report.
			dbObsFisco.Visible = (CFe.infCFe.obsFisco != null);
			bndTotalDescontosAcrescimosItem.Visible = !((ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vOutro) - ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vDesc)) == 0);
			if ((ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vOutro) - ConverteStrToFloat(CFe.infCFe.total.ICMSTot.vDesc)) > 0)
			{
				// Negative values already print with '-', so only a positive net gets an explicit
				// '+'.
				dtDescontosAcrescimos.DataField = "'+' + total_DescontosAcrescimos";
			}

			// Both subtotal bands start hidden. Item kind 0 selects the surcharge band and any
			// other kind selects the discount band, shown only when the amount is above zero.
			bndDescontoSubtotal.Visible = false;
			bndAcrescimoSubtotal.Visible = false;
			if (CFe.infCFe.total.DescAcrEntr != null)
			{
				if ((int)CFe.infCFe.total.DescAcrEntr.ItemElementName == 0)
				{
					bndAcrescimoSubtotal.Visible = (ConverteStrToFloat(CFe.infCFe.total.DescAcrEntr.Item) > 0);
				}
				else
				{
					bndDescontoSubtotal.Visible = (ConverteStrToFloat(CFe.infCFe.total.DescAcrEntr.Item) > 0);
				}
			}
			// The change band is only ever hidden here. Otherwise it keeps its visibility from the
			// layout.
			if (string.IsNullOrEmpty(SysUtils.Trim(CFe.infCFe.pgto.vTroco)) || (SysUtils.StrToFloat(CFe.infCFe.pgto.vTroco) == 0))
			{
				bndTroco.Visible = false;
			}

			bndDadosEntrega.Visible = (CFe.infCFe.entrega != null);

			try
			{
				// A non-blank argument overrides the configured copy count. Any parse failure
				// falls back to 1 copy.
				if (!string.IsNullOrEmpty(SysUtils.Trim(NumeroCopias)))
				{
					DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = SysUtils.StrToInt(NumeroCopias);
				}
				else
				{
					DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = SysUtils.StrToInt(Config.NumeroCopiasCFe);
				}
			}
			catch (Exception)
			{
				DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies = 1;
			}

			// PDF output replaces printer or preview destination and skips printer selection
			// entirely.
			if (untVars.Units.untVars.ImprimirEmPDF == true)
			{
				DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdFile;
				DMCFe.Units.DMCFe.DM2.RvSystem1.DoNativeOutput = false;
				DMCFe.Units.DMCFe.DM2.RvSystem1.RenderObject = DMCFe.Units.DMCFe.DM2.RvRenderPDF1;
				DMCFe.Units.DMCFe.DM2.RvSystem1.OutputFileName = Arquivo;
			}
			else
			{
				// Direct printing needs the setting on and Visualizar not "V" in any case.
				// Otherwise the report is previewed.
				if (Config.ImprimirDiretoCFe == true && !string.Equals(Visualizar.ToUpper(), "V"))
				{
					DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdPrinter;
				}
				else
				{
					DMCFe.Units.DMCFe.DM2.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdScreen;
				}

				DMCFe.Units.DMCFe.DM2.RvSystem1.DoNativeOutput = true;
				DMCFe.Units.DMCFe.DM2.RvSystem1.RenderObject = null;
				DMCFe.Units.DMCFe.DM2.RvSystem1.OutputFileName = "";

				// A blank argument uses the main printer. A single letter B to E picks an
				// alternate printer, and any other single letter picks the main one. Longer values
				// are used as the printer name itself.
				if (string.IsNullOrEmpty(SysUtils.Trim(Impressora)))
				{
					Impressora = Config.ImpressoraCFe;
				}
				else
				{
					switch (SysUtils.Trim(Impressora).Length)
					{
						case 1:
							if (string.Equals(SysUtils.UpperCase(SysUtils.Trim(Impressora)), "B"))
							{
								Impressora = Config.ImpressoraCFeB;
							}
							else if (string.Equals(SysUtils.UpperCase(SysUtils.Trim(Impressora)), "C"))
							{
								Impressora = Config.ImpressoraCFeC;
							}
							else if (string.Equals(SysUtils.UpperCase(SysUtils.Trim(Impressora)), "D"))
							{
								Impressora = Config.ImpressoraCFeD;
							}
							else if (string.Equals(SysUtils.UpperCase(SysUtils.Trim(Impressora)), "E"))
							{
								Impressora = Config.ImpressoraCFeE;
							}
							else
							{
								Impressora = Config.ImpressoraCFe;
							}
							break;
					}
				}

				// "SELECIONAR IMPRESSORA", in any case, keeps the setup flags and printer
				// unchanged. Any other value removes the setup option and forces the printer
				// chosen below.
				if (!string.Equals(SysUtils.UpperCase(Impressora), "SELECIONAR IMPRESSORA"))
				{
					DMCFe.Units.DMCFe.DM2.RvSystem1.SystemSetups = (DMCFe.Units.DMCFe.DM2.RvSystem1.SystemSetups & ~(Taldara.Rave.TSystemSetups.ssAllowSetup));

					TempPrinter = new System.Drawing.Printing.PrinterSettings();
					// A fresh PrinterSettings starts on the system default printer, so this keeps
					// the default's name for the fallback.
					PreviousPrinter = TempPrinter.PrinterName;

					// A null name becomes "", which fails IsValid and falls back to the default.
					if (Impressora == null)
					{
						Impressora = "";
					}
					TempPrinter.PrinterName = Impressora;

					if (!TempPrinter.IsValid)
					{
						// The warning is skipped for the name "Impressora Padrão" or when messages
						// are turned off. The fallback happens either way.
						if (!string.Equals(Impressora, "Impressora Padrão") && Config.ExibirMensagens == true)
						{
							MessageBox.Show("Impressora selecionada na configuração do sistema não existe. (" + Impressora + ")" + '\r' + '\r' + "Seleciona uma impressora válida na opção de configuração, aba DANFE." + '\r' + "A impressora padrão (" + PreviousPrinter + ") será selecionada automaticamente para emissão deste relatório.", "Impressora Inválida", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						TempPrinter.PrinterName = PreviousPrinter;
					}

					Taldara.Rave.Units.RpDevice.RPDev().SelectPrinter(TempPrinter.PrinterName, false);

					Elrevia.Delphi.TObjectHelper.Free(TempPrinter);
				}
			}
			// A copy count of zero or less produces no output.
			if (DMCFe.Units.DMCFe.DM2.RvSystem1.SystemPrinter.Copies > 0)
			{
				DMCFe.Units.DMCFe.DM2.RvProject1.ExecuteReport(ModeloCFe);
			}

			// Closing the datasets lets the next call recreate them empty.
			DMCFe.Units.DMCFe.DM2.cdsCFe.Close();
			DMCFe.Units.DMCFe.DM2.cdsCFeDet.Close();
			DMCFe.Units.DMCFe.DM2.cdsCFePgto.Close();
			DMCFe.Units.DMCFe.DM2.cdsCFeObsFisco.Close();

			Config.Free();
		}

	}
}
