/*
 * Builds 31 Rave reports from three forms: Danfe for each of the 26 names in DanfeReports, Danfce
 * for each of the 4 in DanfceReports, and CCe for rptCCe. Danfe and Danfce hang everything off a
 * top-level data band bndCabecalho over RvDscNfe, which runs once per note row. DetailBand ties
 * the volume, duplicate, item and payment views to it through the note's Id. Plain header bands
 * are pointed at those detail bands, and a footer band controlled by bndCabecalho closes each
 * note. CCe has no data band, and its fields sit in one body header band.
 */
using Taldara.Rave;

namespace IntegradorRav
{
    /// <summary>
    /// The DANFE (model 55), NFC-e (model 65) and CC-e reports over the connections of DMDanfe.TDM,
    /// with every component untRotinas.ImprimeDanfe/ImprimeCCe looks up by name. All DANFE layouts
    /// the settings can choose (ModeloDANFE 01-16, with the CR/SR footer variants) share one plain
    /// portrait form (landscape for the Paisagem ones), and the four NFC-e layouts one receipt form.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// The form path passed with each view name to DataView.
        /// </summary>
        const string Tdm = "DMDanfe/TDM.dfm";

        /// <summary>
        /// All 26 names get the same layout from Danfe; only the four with "Paisagem" in the name
        /// are turned to landscape.
        /// </summary>
        static readonly string[] DanfeReports =
        {
            "rptDanfeRetratoCR", "rptDanfeRetratoSR", "rptDanfeRetratoItemMultilineCR", "rptDanfeRetratoItemMultilineSR",
            "rptDanfePaisagemCR", "rptDanfePaisagemSR", "rptDanfeRetratoImpostosMLSR", "rptDanfeRetratoImpostoSemPisCofinsMLSR",
            "rptDanfeRetratoSemPisCofinsCR", "rptDanfeRetratoSemPisCofinsSR", "rptDanfeRetratoCabec25CR", "rptDanfeRetratoCabec25SR",
            "rptDanfeSimplificadaSemItens", "rptDanfeRetratoCCR", "rptDanfeRetratoCSR", "rptDanfeRetratoItemMultilineCCR",
            "rptDanfeRetratoItemMultilineCSR", "rptDanfeSimplificadaSemItensNegrito", "rptDanfeSimplificadaComItensNegrito",
            "rptDanfeRetratoEntregaCR", "rptDanfeRetratoEntregaSR", "rptDanfeRetratoLinhasItensCR",
            "rptDanfeRTCRetratoCR", "rptDanfeRTCRetratoSR", "rptDanfeRTCPaisagemCR", "rptDanfeRTCPaisagemSR"
        };

        /// <summary>
        /// Only rptDanfce80 gets its own page size, 3.15 by 11.0; the A4 names keep the page
        /// NewReport gives them.
        /// </summary>
        static readonly string[] DanfceReports = { "rptDanfce80", "rptDanfceA4Full", "rptDanfceA4Half", "rptDanfceA4Half1Via" };

        static partial void AddDanfeReports(TRvProject Project)
        {
            // Reports are added in list order: the DANFEs, then the NFC-e receipts, then the CC-e.
            foreach (string Name in DanfeReports)
                Danfe(Project, Name);
            foreach (string Name in DanfceReports)
                Danfce(Project, Name);
            CCe(Project);
        }

        static TRaveRegion Region(TRavePage Page)
        {
            // Margins of 0.3 on all sides come from the page size at the time of the call. For
            // rptDanfce80, whose width is set before the call, that gives a 2.55-wide region
            // before Danfce overrides Left and Width.
            TRaveRegion Result = Add(new TRaveRegion(Page), Page, "Region1");
            Result.Left = 0.3;
            Result.Top = 0.3;
            Result.Width = Page.PageWidth - 0.6;
            Result.Height = Page.PageHeight - 0.6;
            return Result;
        }

        /// <summary>
        /// With the defaults the band is a body header with no controller. Callers that want it
        /// over a detail list set ControllerBand afterwards, as bndFatura, bndItens and bndFormaPag
        /// do.
        /// </summary>
        static TRaveBand Band(TRavePage Page, TRaveRegion Parent, string Name, double Height, TRaveDataBand Controller = null, TBandPrintLocSet Loc = TBandPrintLocSet.plBodyHeader)
        {
            TRaveBand Result = Add(new TRaveBand(Page), Parent, Name);
            Result.Height = Height;
            Result.ControllerBand = Controller;
            Result.BandStyle.PrintLoc = Loc;
            return Result;
        }

        static TRaveDataBand DataBand(TRavePage Page, TRaveRegion Parent, string Name, TRaveDataView View, double Height)
        {
            // With no controller this is a top-level band that prints once per row of View.
            TRaveDataBand Result = Add(new TRaveDataBand(Page), Parent, Name);
            Result.DataView = View;
            Result.Height = Height;
            return Result;
        }

        /// <summary>
        /// A data band of the note's rows of View (those whose DetailKey is the note's Id), printed
        /// under the note's band Note.
        /// </summary>
        static TRaveDataBand DetailBand(TRavePage Page, TRaveRegion Parent, string Name, TRaveDataView View, double Height, TRaveDataBand Note, string DetailKey)
        {
            // MasterDataView comes from Note.DataView, so Note must be a band whose DataView is
            // already set, as DataBand does. Key names are passed as given: the items use "idNFe",
            // while the volumes, duplicates and payments use "IdNFe".
            TRaveDataBand Result = DataBand(Page, Parent, Name, View, Height);
            Result.ControllerBand = Note;
            Result.BandStyle.PrintLoc = TBandPrintLocSet.plDetail;
            Result.MasterDataView = Note.DataView;
            Result.MasterKey = "Id";
            Result.DetailKey = DetailKey;
            return Result;
        }

        static TRaveMemo Memo(TRavePage Page, TRaveComponent Parent, string Name, string Value, double Left, double Top, double Width, double Size = 7)
        {
            TRaveMemo Result = Add(new TRaveMemo(Page), Parent, Name);
            Result.Text = Value;
            Result.Left = Left;
            Result.Top = Top;
            Result.Width = Width;
            Result.Font.Size = (int)Size;
            return Result;
        }

        static TRaveDataMemo DataMemo(TRavePage Page, TRaveComponent Parent, string Name, TRaveDataView View, string Field, double Left, double Top, double Width, double Size = 7)
        {
            TRaveDataMemo Result = Add(new TRaveDataMemo(Page), Parent, Name);
            Result.DataView = View;
            Result.DataField = Field;
            Result.Left = Left;
            Result.Top = Top;
            Result.Width = Width;
            Result.Font.Size = (int)Size;
            return Result;
        }

        static void Rect(TRavePage Page, TRaveComponent Parent, string Name, double Left, double Top, double Width, double Height)
        {
            TRaveRectangle Result = Add(new TRaveRectangle(Page), Parent, Name);
            Result.Left = Left;
            Result.Top = Top;
            Result.Width = Width;
            Result.Height = Height;
        }

        /// <summary>A caption over its data text, as the DANFE's boxes are.</summary>
        static TRaveDataText Box(TRavePage Page, TRaveComponent Parent, string Name, string Caption, TRaveDataView View, string Field, double Left, double Top, double Width)
        {
            // The caption's name swaps the first two letters of Name for "lbl": "dtNatOp" gives
            // "lblNatOp" and "dttotalICMS_vBC" gives "lbltotalICMS_vBC". A Name shorter than two
            // characters makes Substring throw. The caption sits at Top in size 5 and the value
            // 0.1 lower in size 8.
            Text(Page, Parent, "lbl" + Name.Substring(2), Caption, Left, Top, 5);
            return DataText(Page, Parent, Name, View, Field, Left, Top + 0.1, Width, 8);
        }

        static void Danfe(TRvProject Project, string Name)
        {
            TRaveReport Report = NewReport(Project, Name);
            TRavePage Page = Report.FirstPage;
            // Landscape only changes Orientation; the fixed lefts and widths below stay as they
            // are, and only those worked out from W follow the region.
            if (Name.Contains("Paisagem"))
                Page.Orientation = TOrientation.poLandScape;
            TRaveDataView Nfe = DataView(Project, Tdm, "RvDscNfe");
            TRaveRegion Reg = Region(Page);
            double W = Reg.Width;

            // one note a row, its volumes, duplicates, items and footer under it; the footer ends the page
            TRaveDataBand Cab = DataBand(Page, Reg, "bndCabecalho", Nfe, 4.3);
            // The header rectangle spans the region width and the first 1.3 of the 4.3-tall band.
            Rect(Page, Cab, "rectEmitente", 0, 0, W, 1.3);
            DataText(Page, Cab, "dtEmitente", Nfe, "emit_xNome", 0.1, 0.05, 3.6, 10);
            DataText(Page, Cab, "dtLogradouro", Nfe, "emit_xLgr + ', ' + emit_nro + ' ' + emit_xCpl", 0.1, 0.3, 3.6);
            DataText(Page, Cab, "dtBairro", Nfe, "emit_xBairro", 0.1, 0.45, 3.6);
            DataText(Page, Cab, "dtMunicipio", Nfe, "emit_xMun + ' - ' + emit_uf", 0.1, 0.6, 3.6);
            DataText(Page, Cab, "dtCEP", Nfe, "'CEP: ' + emit_CEP", 0.1, 0.75, 3.6);
            DataText(Page, Cab, "dtFone", Nfe, "'Fone: ' + emit_fone", 0.1, 0.9, 3.6);
            DataText(Page, Cab, "dtSite", Nfe, "emit_site", 0.1, 1.05, 1.8);
            DataText(Page, Cab, "dtEmail", Nfe, "emit_email", 1.9, 1.05, 1.8);
            Text(Page, Cab, "txtDANFE", "DANFE", 3.8, 0.05, 12);
            Memo(Page, Cab, "mmDANFE", "Documento Auxiliar da Nota Fiscal Eletrônica", 3.8, 0.3, 1.1);
            Text(Page, Cab, "txtEntrada", "0 - ENTRADA", 3.8, 0.62, 6);
            Text(Page, Cab, "txtSaida", "1 - SAÍDA", 3.8, 0.72, 6);
            DataText(Page, Cab, "dtTipo", Nfe, "ide_tpNF", 4.6, 0.63, 0.3, 10);
            DataText(Page, Cab, "dtNumero", Nfe, "'Nº ' + ide_nNF + '  SÉRIE ' + ide_serie", 3.8, 0.85, 1.2, 9);
            Text(Page, Cab, "lblChave", "CHAVE DE ACESSO", 5.1, 0.05, 5);
            // The key in Id is printed as a Code128 bar code with no readable text under it; the
            // readable form comes from IdImpressao in dtChave.
            TRaveCode128BarCode Chave = Add(new TRaveCode128BarCode(Page), Cab, "cbChave");
            Chave.DataView = Nfe;
            Chave.DataField = "Id";
            Chave.Left = 5.1;
            Chave.Top = 0.15;
            Chave.BarHeight = 0.35;
            Chave.BarWidth = 0.007;
            Chave.PrintReadable = false;
            DataText(Page, Cab, "dtChave", Nfe, "IdImpressao", 5.1, 0.55, W - 5.2, 7);
            // A second bar code, of DadosNFe, sits at the same left, 0.55 lower than the key's.
            TRaveCode128BarCode Dados = Add(new TRaveCode128BarCode(Page), Cab, "cbDadosNFe");
            Dados.DataView = Nfe;
            Dados.DataField = "DadosNFe";
            Dados.Left = 5.1;
            Dados.Top = 0.7;
            Dados.BarHeight = 0.3;
            Dados.BarWidth = 0.007;
            Dados.PrintReadable = false;
            Memo(Page, Cab, "mmConsultaNFe", "Consulta de autenticidade no portal nacional da NF-e www.nfe.fazenda.gov.br/portal ou no site da Sefaz Autorizadora", 5.1, 0.75, W - 5.2);
            Memo(Page, Cab, "mmMensagem", "EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", 0.1, 1.35, 4.0, 8);
            Memo(Page, Cab, "mmContingencia", "DANFE EM CONTINGÊNCIA", 4.2, 1.35, 3.0, 8);
            Box(Page, Cab, "dtNatOp", "NATUREZA DA OPERAÇÃO", Nfe, "ide_natOP", 0.1, 1.55, 4.5);
            Text(Page, Cab, "txtDadosNFe", "DADOS DA NF-E", 4.7, 1.55, 5);
            // dtProtocolo and dtDadosNFe are placed at the same left and top, 4.7 and 1.65.
            DataText(Page, Cab, "dtProtocolo", Nfe, "Protocolo + '  ' + DataRecbto", 4.7, 1.65, W - 4.8);
            DataText(Page, Cab, "dtDadosNFe", Nfe, "DadosNFeImpressao", 4.7, 1.65, W - 4.8);
            Box(Page, Cab, "dtIE", "INSCRIÇÃO ESTADUAL", Nfe, "emit_IE", 0.1, 1.85, 2.0);
            Box(Page, Cab, "dtIEST", "INSC. ESTADUAL DO SUBST. TRIB.", Nfe, "emit_IEST", 2.3, 1.85, 2.0);
            Box(Page, Cab, "dtCNPJ", "CNPJ", Nfe, "emit_CPFCNPJ", 4.7, 1.85, 2.5);

            Text(Page, Cab, "lblDestinatario", "DESTINATÁRIO / REMETENTE", 0.1, 2.15, 6);
            Box(Page, Cab, "dtDestNome", "NOME / RAZÃO SOCIAL", Nfe, "dest_xNome", 0.1, 2.3, 4.5);
            Box(Page, Cab, "dtDestCNPJ", "CNPJ / CPF", Nfe, "dest_CPFCNPJ", 4.7, 2.3, 1.7);
            Box(Page, Cab, "dtEmissao", "DATA DA EMISSÃO", Nfe, "ide_dEmi", 6.5, 2.3, W - 6.6);
            Box(Page, Cab, "dtDestEnder", "ENDEREÇO", Nfe, "dest_xLgr + ', ' + dest_nro + dest_xCpl", 0.1, 2.55, 3.4);
            Box(Page, Cab, "dtDestBairro", "BAIRRO / DISTRITO", Nfe, "dest_xBairro", 3.6, 2.55, 1.5);
            Box(Page, Cab, "dtDestCEP", "CEP", Nfe, "dest_CEP", 5.2, 2.55, 1.0);
            Box(Page, Cab, "dtSaida", "DATA DA SAÍDA", Nfe, "ide_dSaiEnt", 6.5, 2.55, W - 6.6);
            Box(Page, Cab, "dtDestMun", "MUNICÍPIO", Nfe, "dest_xMun", 0.1, 2.8, 3.0);
            Box(Page, Cab, "dtDestUF", "UF", Nfe, "dest_uf", 3.2, 2.8, 0.4);
            Box(Page, Cab, "dtDestFone", "FONE / FAX", Nfe, "dest_fone", 3.7, 2.8, 1.4);
            Box(Page, Cab, "dtDestIE", "INSCRIÇÃO ESTADUAL", Nfe, "dest_IE", 5.2, 2.8, 1.5);

            Text(Page, Cab, "lblImposto", "CÁLCULO DO IMPOSTO", 0.1, 3.1, 6);
            string[,] Totais =
            {
                { "BASE DE CÁLC. DO ICMS", "totalICMS_vBC" }, { "VALOR DO ICMS", "totalICMS_vICMS" }, { "BASE DE CÁLC. ICMS S.T.", "totalICMS_vBCST" },
                { "VALOR DO ICMS SUBST.", "totalICMS_vST" }, { "V. TOTAL PRODUTOS", "totalICMS_vProd" }, { "VALOR DO FRETE", "totalICMS_vFrete" },
                { "VALOR DO SEGURO", "totalICMS_vSeg" }, { "DESCONTO", "totalICMS_vDesc" }, { "OUTRAS DESPESAS", "totalICMS_vOutro" },
                { "VALOR TOTAL IPI", "totalICMS_vIPI" }, { "V. TOT. TRIB.", "totalICMS_TotalImpostos" }, { "V. TOTAL DA NOTA", "totalICMS_vNF" }
            };
            // Twelve boxes in two rows of six: I % 6 picks the column and I / 6, an integer
            // division, picks the row. For I = 7, column 1 and row 1 give Left 0.1 + W / 6 and Top
            // 3.5, and each box is W / 6 - 0.1 wide.
            for (int I = 0; I < Totais.GetLength(0); I++)
                Box(Page, Cab, "dt" + Totais[I, 1], Totais[I, 0], Nfe, Totais[I, 1], 0.1 + (I % 6) * (W / 6), 3.25 + (I / 6) * 0.25, W / 6 - 0.1);

            Text(Page, Cab, "lblTransp", "TRANSPORTADOR / VOLUMES TRANSPORTADOS", 0.1, 3.8, 6);
            Box(Page, Cab, "dtTranspNome", "NOME / RAZÃO SOCIAL", Nfe, "transp_transporta_xNome", 0.1, 3.95, 2.6);
            Box(Page, Cab, "dtModFrete", "FRETE POR CONTA", Nfe, "transp_modFrete", 2.8, 3.95, 1.2);
            Box(Page, Cab, "dtPlaca", "PLACA DO VEÍCULO", Nfe, "transp_veicTransp_placa + ' ' + transp_veicTransp_uf", 4.1, 3.95, 1.0);
            Box(Page, Cab, "dtTranspCNPJ", "CNPJ / CPF", Nfe, "transp_transporta_CPFCNPJ", 5.2, 3.95, 1.3);
            Box(Page, Cab, "dtTranspIE", "INSCRIÇÃO ESTADUAL", Nfe, "transp_transporta_ie", 6.6, 3.95, W - 6.7);

            TRaveDataView Vol = DataView(Project, Tdm, "RvDscVol");
            // The note's volumes print under bndCabecalho, one 0.2-tall row each.
            TRaveDataBand BVol = DetailBand(Page, Reg, "bndVol", Vol, 0.2, Cab, "IdNFe");
            DataText(Page, BVol, "dtVol", Vol, "'QUANTIDADE: ' + qVol + '   ESPÉCIE: ' + esp + '   MARCA: ' + marca + '   NUMERAÇÃO: ' + nVol + '   PESO BRUTO: ' + pesoB + '   PESO LÍQUIDO: ' + pesoL", 0.1, 0.03, W - 0.2);

            TRaveDataView Dup = DataView(Project, Tdm, "RvDscDup");
            // bndFatura is made as a body header and then given BDup as controller, so it heads
            // the duplicates list; its invoice number comes from the note view, not from Dup.
            TRaveBand TDup = Band(Page, Reg, "bndFatura", 0.35);
            TRaveDataBand BDup = DetailBand(Page, Reg, "bndDup", Dup, 0.18, Cab, "IdNFe");
            TDup.ControllerBand = BDup;
            Text(Page, TDup, "lblFatura", "FATURA / DUPLICATAS", 0.1, 0.03, 6);
            DataText(Page, TDup, "dtnFat", Nfe, "cobr_fat_nFat", 0.1, 0.18, W - 0.2);
            DataText(Page, BDup, "dtDup", Dup, "'Num.: ' + nDup + '   Venc.: ' + dVenc + '   Valor: ' + vDup", 0.1, 0.02, W - 0.2);

            TRaveDataView Det = DataView(Project, Tdm, "RvDscDet");
            TRaveBand TDet = Band(Page, Reg, "bndItens", 0.35);
            TRaveDataBand BDet = DetailBand(Page, Reg, "bndDet", Det, 0.18, Cab, "idNFe");
            TDet.ControllerBand = BDet;
            Text(Page, TDet, "lblItens", "DADOS DOS PRODUTOS / SERVIÇOS", 0.1, 0.02, 6);
            string[,] Colunas =
            {
                { "CÓDIGO", "prod_cProd", "0.8" }, { "DESCRIÇÃO DO PRODUTO / SERVIÇO", "prod_xProd", "2.3" }, { "NCM/SH", "prod_nCM", "0.55" },
                { "CST", "CST_ICMS", "0.35" }, { "CFOP", "prod_CFOP", "0.4" }, { "UN", "prod_uCom", "0.3" }, { "QUANT.", "prod_qCom", "0.5" },
                { "V. UNIT.", "prod_vUnCom", "0.55" }, { "V. TOTAL", "prod_vProd", "0.6" }, { "BC ICMS", "Base_ICMS", "0.55" },
                { "V. ICMS", "Valor_ICMS", "0.5" }, { "ALÍQ.", "Aliq_ICMS", "0.35" }
            };
            // X walks the columns left to right. Starting at 0.05, the widths 0.8, 2.3, 0.55 and
            // the rest add up to 7.75, so the last column ends at 7.8 whatever the page width or
            // orientation. Each caption sits at 0.2 in bndItens and each value at 0.02 in bndDet,
            // 0.03 narrower than its column.
            double X = 0.05;
            for (int I = 0; I < Colunas.GetLength(0); I++)
            {
                // InvariantCulture makes "0.8" read as 0.8 even where the decimal separator is a
                // comma.
                double Largura = double.Parse(Colunas[I, 2], System.Globalization.CultureInfo.InvariantCulture);
                // Column 3 (CST) takes the name txtCST1; the other captions are lblCol0 to
                // lblCol11, with no lblCol3.
                Text(Page, TDet, I == 3 ? "txtCST1" : "lblCol" + I, Colunas[I, 0], X, 0.2, 5);
                DataText(Page, BDet, "dtCol" + I, Det, Colunas[I, 1], X, 0.02, Largura - 0.03, 6);
                X += Largura;
            }
            // This band prints after each item row. Its memo at 0.9, 2.3 wide, lies under the
            // description column, which starts at 0.85. ExpandParent lets the band grow with long
            // text.
            TRaveBand InfAdProd = Band(Page, Reg, "bndinfAdProd", 0.15, BDet, TBandPrintLocSet.plDetail);
            DataMemo(Page, InfAdProd, "mmInfAdProd", Det, "infAdProd", 0.9, 0.0, 2.3, 5).ExpandParent = true;

            // One 1.0-tall footer per note row, placed after the item bands; the complementary
            // information memo can grow it.
            TRaveBand Rodape = Band(Page, Reg, "bndRodape", 1.0, Cab, TBandPrintLocSet.plDetail);
            Rodape.FinishNewPage = true;
            Text(Page, Rodape, "lblDadosAdicionais", "DADOS ADICIONAIS - INFORMAÇÕES COMPLEMENTARES", 0.1, 0.05, 6);
            DataMemo(Page, Rodape, "mmInfCpl", Nfe, "infAdic_infCpl", 0.1, 0.2, 4.8).ExpandParent = true;
            Text(Page, Rodape, "lblReservado", "RESERVADO AO FISCO", 5.0, 0.05, 6);
            DataMemo(Page, Rodape, "mmInfAdFisco", Nfe, "infAdic_infAdFisco", 5.0, 0.2, W - 5.1);
            // MsgCancelado prints at size 16 across the footer at 0.7.
            DataText(Page, Rodape, "dtMsgCancelado", Nfe, "MsgCancelado", 0.1, 0.7, W - 0.2, 16);
        }

        static void Danfce(TRvProject Project, string Name)
        {
            TRaveReport Report = NewReport(Project, Name);
            TRavePage Page = Report.FirstPage;
            if (Name == "rptDanfce80")
            {
                Page.PageWidth = 3.15;
                Page.PageHeight = 11.0;
            }
            TRaveDataView Nfe = DataView(Project, Tdm, "RvDscNfe");
            TRaveRegion Reg = Region(Page);
            // After Region, Left 0.1 and Width 2.95 replace its 0.3 margins, so on the 3.15 page
            // the region ends at 3.05; the A4 pages keep the same 2.95-wide receipt at the left.
            Reg.Left = 0.1;
            Reg.Width = 2.95;
            double W = Reg.Width;

            // one note a row, its items, totals, payments and footer under it; the footer ends the page
            TRaveDataBand Cab = DataBand(Page, Reg, "bndCabecalho", Nfe, 1.0);
            DataMemo(Page, Cab, "mmEmitente", Nfe, "emit_xNome", 0.0, 0.0, W, 8);
            DataText(Page, Cab, "dtCNPJ", Nfe, "'CNPJ: ' + emit_CPFCNPJ + '  IE: ' + emit_IE", 0.0, 0.3, W, 6);
            DataText(Page, Cab, "dtLogradouro", Nfe, "emit_xLgr + ', ' + emit_nro + ' ' + emit_xBairro", 0.0, 0.42, W, 6);
            DataText(Page, Cab, "dtMunicipio", Nfe, "emit_xMun + ' - ' + emit_uf", 0.0, 0.54, W, 6);
            Memo(Page, Cab, "mmTitulo", "Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica", 0.0, 0.7, W, 6);
            Text(Page, Cab, "lblItens", "CÓDIGO  DESCRIÇÃO  QTDE  UN  VL UNIT  VL TOTAL", 0.0, 0.88, 6);

            // Items here come from RvDscDet2, not RvDscDet, linked by "idNFe"; quantity and unit
            // price use prod_qComNFCe and prod_vUnComNFCe.
            TRaveDataView Det = DataView(Project, Tdm, "RvDscDet2");
            TRaveDataBand BDet = DetailBand(Page, Reg, "bndDet", Det, 0.3, Cab, "idNFe");
            DataText(Page, BDet, "txtcProd", Det, "prod_cProd", 0.0, 0.0, 0.6, 6);
            // The description memo grows the item band; quantity, unit, unit price and total sit
            // on the second line at 0.14.
            DataMemo(Page, BDet, "mmxProd", Det, "prod_xProd", 0.6, 0.0, W - 0.6, 6).ExpandParent = true;
            DataText(Page, BDet, "txtqComNFCe", Det, "prod_qComNFCe", 0.6, 0.14, 0.5, 6);
            DataText(Page, BDet, "txtuCom", Det, "prod_uCom", 1.1, 0.14, 0.3, 6);
            DataText(Page, BDet, "txtvUnComNFCe", Det, "prod_vUnComNFCe", 1.4, 0.14, 0.7, 6);
            DataText(Page, BDet, "txtvProd", Det, "prod_vProd", 2.1, 0.14, W - 2.1, 6);

            // Totals print once per note, after its items.
            TRaveBand Tot = Band(Page, Reg, "bndTotais", 0.5, Cab, TBandPrintLocSet.plDetail);
            DataText(Page, Tot, "dtvProd", Nfe, "'Valor total R$  ' + totalICMS_vProd", 0.0, 0.0, W, 7);
            DataText(Page, Tot, "dtvDesc", Nfe, "'Descontos R$  ' + totalICMS_vDesc", 0.0, 0.13, W, 7);
            DataText(Page, Tot, "dtvNF", Nfe, "'Valor a pagar R$  ' + totalICMS_vNF", 0.0, 0.26, W, 8);
            TRaveDataView Pag = DataView(Project, Tdm, "RvDscPag");
            // The payment caption band is controlled by BPag, so it heads the list of RvDscPag
            // rows with the note's IdNFe.
            TRaveBand TPag = Band(Page, Reg, "bndFormaPag", 0.14);
            TRaveDataBand BPag = DetailBand(Page, Reg, "bndPag", Pag, 0.14, Cab, "IdNFe");
            TPag.ControllerBand = BPag;
            Text(Page, TPag, "lblPag", "FORMA DE PAGAMENTO              VALOR PAGO R$", 0.0, 0.0, 6);
            DataText(Page, BPag, "dtPag", Pag, "tPag + '   ' + vPag", 0.0, 0.0, W, 6);

            // The footer is 3.6 tall: text lines run down to 1.38, the QR code spans 1.55 to 2.95
            // and the tax line sits at 3.1.
            TRaveBand Rod = Band(Page, Reg, "bndRodape", 3.6, Cab, TBandPrintLocSet.plDetail);
            Rod.FinishNewPage = true;
            DataText(Page, Rod, "dtTroco", Nfe, "'Troco R$  ' + pag_troco", 0.0, 0.0, W, 7);
            Memo(Page, Rod, "mmMensagem", "EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", 0.0, 0.15, W, 7);
            Memo(Page, Rod, "mmContingencia", "EMITIDA EM CONTINGÊNCIA", 0.0, 0.4, W, 7);
            DataText(Page, Rod, "dtNumero", Nfe, "'NFC-e nº ' + ide_nNF + '  Série ' + ide_serie + '  ' + ide_dEmi", 0.0, 0.6, W, 6);
            Text(Page, Rod, "txtURL", "Consulte pela chave de acesso em", 0.0, 0.72, 5);
            DataText(Page, Rod, "dtURL", Nfe, "URLNFCeConsultaPublica", 0.0, 0.8, W, 5);
            DataText(Page, Rod, "dtChave", Nfe, "IdImpressao", 0.0, 0.9, W, 6);
            DataText(Page, Rod, "dtConsumidor", Nfe, "dest_consumidor", 0.0, 1.02, W, 6);
            DataText(Page, Rod, "dtEndConsumidor", Nfe, "dest_endconsumidor", 0.0, 1.14, W, 6);
            DataText(Page, Rod, "txtProtocolo", Nfe, "Protocolo", 0.0, 1.26, W, 6);
            DataText(Page, Rod, "txtDataAutorizacao", Nfe, "DataRecbto", 0.0, 1.38, W, 6);
            TRaveBitmap QR = Add(new TRaveBitmap(Page), Rod, "imgQRCode");
            QR.DataView = Nfe;
            QR.DataField = "QRCode";
            // Centered on the 2.95 region: (2.95 - 1.4) / 2 = 0.775.
            QR.Left = (W - 1.4) / 2;
            QR.Top = 1.55;
            QR.Width = 1.4;
            QR.Height = 1.4;
            DataText(Page, Rod, "dtTributos", Nfe, "'Tributos totais incidentes (Lei 12.741/2012) R$ ' + totalICMS_TotalImpostos", 0.0, 3.1, W, 5);
        }

        static void CCe(TRvProject Project)
        {
            // Only RvDscNfe feeds this report; with no data band over it, the header band alone
            // carries every field.
            TRaveReport Report = NewReport(Project, "rptCCe");
            TRavePage Page = Report.FirstPage;
            TRaveDataView Nfe = DataView(Project, Tdm, "RvDscNfe");
            TRaveRegion Reg = Region(Page);
            double W = Reg.Width;
            // Height 4.5 leaves room for the fixed condition text at 3.5, below the correction
            // memo at 2.5, which expands the band with long text.
            TRaveBand Cab = Band(Page, Reg, "bndCabecalho", 4.5);
            Text(Page, Cab, "txtTitulo", "CARTA DE CORREÇÃO ELETRÔNICA", 0.1, 0.05, 14);
            DataText(Page, Cab, "dtEmitente", Nfe, "emit_xNome", 0.1, 0.45, W - 0.2, 10);
            DataText(Page, Cab, "dtEndereco", Nfe, "emit_xLgr + ', ' + emit_nro + ' - ' + emit_xBairro + ' - ' + emit_xMun + ' - ' + emit_uf", 0.1, 0.65, W - 0.2);
            Box(Page, Cab, "dtCNPJ", "CNPJ / CPF DO EMITENTE", Nfe, "emit_CPFCNPJ", 0.1, 0.85, 2.5);
            Box(Page, Cab, "dtIE", "INSCRIÇÃO ESTADUAL", Nfe, "emit_IE", 2.7, 0.85, 2.0);
            Box(Page, Cab, "dtChave", "CHAVE DE ACESSO DA NF-E", Nfe, "IdImpressao", 0.1, 1.15, W - 0.2);
            Box(Page, Cab, "dtNumero", "MODELO / SÉRIE / NÚMERO", Nfe, "ide_mod + ' / ' + ide_serie + ' / ' + ide_nNF", 0.1, 1.45, 2.5);
            Box(Page, Cab, "dtDestinatario", "DESTINATÁRIO", Nfe, "dest_xNome + '  ' + dest_CPFCNPJ", 2.7, 1.45, W - 2.8);
            Box(Page, Cab, "dtSequencia", "SEQUÊNCIA DO EVENTO", Nfe, "SequenciaCCe", 0.1, 1.75, 1.5);
            Box(Page, Cab, "dtProtocoloCCe", "PROTOCOLO", Nfe, "ProtocoloCCe", 1.7, 1.75, 2.0);
            Box(Page, Cab, "dtDataCCe", "DATA / HORA DO REGISTRO", Nfe, "DataRecbtoCCe + ' ' + HoraRecbtoCCe", 3.8, 1.75, 2.5);
            Memo(Page, Cab, "mmMensagem", "EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL", 0.1, 2.1, W - 0.2, 8);
            Text(Page, Cab, "lblCorrecao", "CORREÇÃO", 0.1, 2.35, 6);
            DataMemo(Page, Cab, "mmCorrecao", Nfe, "CorrecaoCCe", 0.1, 2.5, W - 0.2, 9).ExpandParent = true;
            Memo(Page, Cab, "mmCondicao", "A Carta de Correção é disciplinada pelo § 1º-A do art. 7º do Convênio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularização de erro ocorrido na emissão de documento fiscal, desde que o erro não esteja relacionado com: I - as variáveis que determinam o valor do imposto tais como: base de cálculo, alíquota, diferença de preço, quantidade, valor da operação ou da prestação; II - a correção de dados cadastrais que implique mudança do remetente ou do destinatário; III - a data de emissão ou de saída.", 0.1, 3.5, W - 0.2, 6);
        }
    }
}
