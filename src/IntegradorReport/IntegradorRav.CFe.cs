/*
 * Defines four Rave reports for SAT receipts in two widths, each on the single page CFePage makes:
 * CFe lays out a sale and CFeCanc a cancellation. Each report has a master data band dbCFe over
 * RvDscCFe with no controller, so it runs once per row of that view. In the sale, CFeDataBand adds
 * detail bands that list the item, payment and fisco-note rows whose Id matches the master row.
 * CFeBand adds plain bands that print with each master row.
 */
using Taldara.Rave;

namespace IntegradorRav
{
    /// <summary>
    /// The SAT CF-e receipts over the connections of DMCFe.TDM2: rptCFe80/rptCFe50 (the sale, a master
    /// band a CF-e with its items, totals, payment means and the fisco's notes) and rptCFe80Canc/rptCFe50Canc
    /// (the cancellation), with every component untRotinas.ImprimeCFe/ImprimeCFeCancelamento look up by name.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// The form path DataView pairs with each view name; every view of these receipts comes
        /// from it.
        /// </summary>
        const string Tdm2 = "DMCFe/TDM2.dfm";

        static partial void AddCFeReports(TRvProject Project)
        {
            // Widths 3.15 and 1.97 give regions 2.99 and 1.81 wide after CFePage's margins, and
            // every left and width below is laid out as a share of that region width W.
            CFe(Project, "rptCFe80", 3.15);
            CFe(Project, "rptCFe50", 1.97);
            CFeCanc(Project, "rptCFe80Canc", 3.15);
            CFeCanc(Project, "rptCFe50Canc", 1.97);
        }

        /// <summary>A receipt page of the given width; the region spans it but for a small margin.</summary>
        static TRaveRegion CFePage(TRvProject Project, string Name, double Width, out TRavePage Page)
        {
            // The first page of the new report is the only page these receipts use; its height is
            // fixed at 11.0 whatever the content.
            Page = NewReport(Project, Name).FirstPage;
            Page.PageWidth = Width;
            Page.PageHeight = 11.0;
            TRaveRegion Region = Add(new TRaveRegion(Page), Page, "Region1");
            // Margins: left 0.08 and right 0.08 from Width - 0.16; top 0.1 and, with height 10.8
            // on an 11.0 page, bottom 0.1.
            Region.Left = 0.08;
            Region.Top = 0.1;
            Region.Width = Width - 0.16;
            Region.Height = 10.8;
            return Region;
        }

        /// <summary>A band printed with each row of Controller (plDetail), in region order.</summary>
        static TRaveBand CFeBand(TRavePage Page, TRaveRegion Region, string Name, double Height, TRaveDataBand Controller)
        {
            TRaveBand Result = Add(new TRaveBand(Page), Region, Name);
            Result.Height = Height;
            // Every call here passes dbCFe, so totals, change, delivery and footer print once per
            // CF-e.
            Result.ControllerBand = Controller;
            Result.BandStyle.PrintLoc = TBandPrintLocSet.plDetail;
            return Result;
        }

        static TRaveDataBand CFeDataBand(TRavePage Page, TRaveRegion Region, string Name, TRaveDataView View, double Height, TRaveDataBand Master, TRaveDataView MasterView)
        {
            TRaveDataBand Result = Add(new TRaveDataBand(Page), Region, Name);
            Result.DataView = View;
            Result.Height = Height;
            // Without a master the band is top-level and runs once per row of View. With one, it
            // prints under each master row only the rows of View whose Id equals that row's Id,
            // since MasterKey and DetailKey are both Id.
            if (Master != null)
            {
                Result.ControllerBand = Master;
                Result.BandStyle.PrintLoc = TBandPrintLocSet.plDetail;
                Result.MasterDataView = MasterView;
                Result.MasterKey = "Id";
                Result.DetailKey = "Id";
            }
            return Result;
        }

        static TRaveDataMemo CFeDataMemo(TRavePage Page, TRaveComponent Parent, string Name, TRaveDataView View, string Field, double Top, double Width, double Size)
        {
            // Unlike the other helpers, no Left is set, so the memo keeps the default left. Height
            // is fixed at 0.25, and Size is cast to int, so 6.5 would print at 6.
            TRaveDataMemo Result = Add(new TRaveDataMemo(Page), Parent, Name);
            Result.DataView = View;
            Result.DataField = Field;
            Result.Top = Top;
            Result.Width = Width;
            Result.Height = 0.25;
            Result.Font.Size = (int)Size;
            return Result;
        }

        /// <summary>The emitter's header every receipt starts with (dtFantasia, dtNome, dtEndereco).</summary>
        static void CFeHeader(TRavePage Page, TRaveComponent Band, TRaveDataView Cfe, double W)
        {
            // Field arguments are Rave expressions: quoted parts are literal text and + joins
            // fields, so the address joins emit_xLgr, emit_nro and the rest with the quoted
            // separators.
            DataText(Page, Band, "dtFantasia", Cfe, "emit_xFant", 0, 0, W, 8).FontJustify = TPrintJustify.pjCenter;
            DataText(Page, Band, "dtNome", Cfe, "emit_xNome", 0, 0.15, W, 6).FontJustify = TPrintJustify.pjCenter;
            CFeDataMemo(Page, Band, "dtEndereco", Cfe, "emit_xLgr + ', ' + emit_nro + ' ' + emit_xCpl + ' - ' + emit_xBairro + ' - ' + emit_xMun", 0.27, W, 6).FontJustify = TPrintJustify.pjCenter;
            // dtDocumentos at top 0.5 keeps the default justification, unlike the three centered
            // lines above it.
            DataText(Page, Band, "dtDocumentos", Cfe, "'CNPJ ' + emit_CNPJ + '  IE ' + emit_IE + '  IM ' + emit_IM", 0, 0.5, W, 5);
        }

        static void CFe(TRvProject Project, string Name, double Width)
        {
            TRavePage Page;
            TRaveRegion Reg = CFePage(Project, Name, Width, out Page);
            double W = Reg.Width;
            TRaveDataView Cfe = DataView(Project, Tdm2, "RvDscCFe");
            TRaveDataView Det = DataView(Project, Tdm2, "RvDscCFeDet");
            TRaveDataView Pgto = DataView(Project, Tdm2, "RvDscCFePgto");
            TRaveDataView Obs = DataView(Project, Tdm2, "RvDscCFeObsFisco");

            // Master height 1.15 holds the header and the lines down to the column caption at
            // 1.03.
            TRaveDataBand Master = CFeDataBand(Page, Reg, "dbCFe", Cfe, 1.15, null, null);
            CFeHeader(Page, Master, Cfe, W);
            DataText(Page, Master, "dtNumero", Cfe, "'Extrato No. ' + ide_nCFe", 0, 0.65, W, 7).FontJustify = TPrintJustify.pjCenter;
            Text(Page, Master, "txtTitulo", "CUPOM FISCAL ELETRONICO - SAT", 0, 0.78, 7);
            DataText(Page, Master, "dtConsumidor", Cfe, "'CPF/CNPJ do Consumidor: ' + dest_CPFCNPJ + ' ' + dest_xNome", 0, 0.9, W, 5);
            Text(Page, Master, "txtColunas", "#  COD  DESC  QTD  UN  VL UN R$  VL ITEM R$", 0, 1.03, 5);

            // Item rows are 0.24 tall. The code and description line sits at 0. On the line below,
            // the quantity takes the left 60% and vProd is right-justified in the last 40%; at W
            // 2.99 these are 1.794 and 1.196 wide.
            TRaveDataBand Itens = CFeDataBand(Page, Reg, "dbItens", Det, 0.24, Master, Cfe);
            DataText(Page, Itens, "dtItem", Det, "nItem + ' ' + cProd + ' ' + xProd", 0, 0, W, 5);
            DataText(Page, Itens, "dtQuantidade", Det, "qCom + ' ' + uCom + ' X ' + vUnCom", 0, 0.11, W * 0.6, 5);
            DataText(Page, Itens, "dtvProd", Det, "vProd", W * 0.6, 0.11, W * 0.4, 5).FontJustify = TPrintJustify.pjRight;

            // Each total line is its own band, so they print one under another: gross, item
            // discounts/additions, subtotal discount, subtotal addition, then the total.
            TRaveBand Totais = CFeBand(Page, Reg, "bndTotal", 0.14, Master);
            Text(Page, Totais, "txtTotalBruto", "Total bruto de itens", 0, 0, 6);
            DataText(Page, Totais, "dtvProdTotal", Cfe, "total_vProd", W * 0.6, 0, W * 0.4, 6).FontJustify = TPrintJustify.pjRight;
            TRaveBand DescAcrItem = CFeBand(Page, Reg, "bndTotalDescontosAcrescimosItem", 0.14, Master);
            Text(Page, DescAcrItem, "txtDescontosAcrescimos", "Total de descontos/acrescimos sobre item", 0, 0, 5);
            DataText(Page, DescAcrItem, "dtDescontosAcrescimos", Cfe, "total_DescontosAcrescimos", W * 0.7, 0, W * 0.3, 6).FontJustify = TPrintJustify.pjRight;
            TRaveBand DescSub = CFeBand(Page, Reg, "bndDescontoSubtotal", 0.14, Master);
            Text(Page, DescSub, "txtDescontoSubtotal", "Desconto sobre subtotal", 0, 0, 6);
            // The subtotal discount and addition get a literal '-' or '+' before the value.
            DataText(Page, DescSub, "dtvDescSubtot", Cfe, "'-' + total_vDescSubtot", W * 0.6, 0, W * 0.4, 6).FontJustify = TPrintJustify.pjRight;
            TRaveBand AcrSub = CFeBand(Page, Reg, "bndAcrescimoSubtotal", 0.14, Master);
            Text(Page, AcrSub, "txtAcrescimoSubtotal", "Acrescimo sobre subtotal", 0, 0, 6);
            DataText(Page, AcrSub, "dtvAcresSubtot", Cfe, "'+' + total_vAcresSubtot", W * 0.6, 0, W * 0.4, 6).FontJustify = TPrintJustify.pjRight;
            TRaveBand Total = CFeBand(Page, Reg, "bndTotalCFe", 0.16, Master);
            Text(Page, Total, "txtTotal", "TOTAL R$", 0, 0, 8);
            DataText(Page, Total, "dtvCFe", Cfe, "total_vCFe", W * 0.5, 0, W * 0.5, 8).FontJustify = TPrintJustify.pjRight;

            TRaveDataBand Pagamentos = CFeDataBand(Page, Reg, "dbPgto", Pgto, 0.13, Master, Cfe);
            DataText(Page, Pagamentos, "dtcMP", Pgto, "cMP", 0, 0, W * 0.6, 6);
            DataText(Page, Pagamentos, "dtvMP", Pgto, "vMP", W * 0.6, 0, W * 0.4, 6).FontJustify = TPrintJustify.pjRight;
            TRaveBand Troco = CFeBand(Page, Reg, "bndTroco", 0.14, Master);
            Text(Page, Troco, "txtTroco", "Troco R$", 0, 0, 6);
            DataText(Page, Troco, "dtvTroco", Cfe, "pgto_vTroco", W * 0.6, 0, W * 0.4, 6).FontJustify = TPrintJustify.pjRight;

            // Each RvDscCFeObsFisco row with the CF-e's Id prints as xCampo, a colon, then xTexto.
            TRaveDataBand ObsFisco = CFeDataBand(Page, Reg, "dbObsFisco", Obs, 0.12, Master, Cfe);
            DataText(Page, ObsFisco, "dtObsFisco", Obs, "xCampo + ': ' + xTexto", 0, 0, W, 5);

            TRaveBand Entrega = CFeBand(Page, Reg, "bndDadosEntrega", 0.3, Master);
            Text(Page, Entrega, "txtEntrega", "DADOS PARA ENTREGA", 0, 0, 6);
            CFeDataMemo(Page, Entrega, "dtEntrega", Cfe, "entrega_xLgr + ', ' + entrega_nro + ' ' + entrega_xCpl + ' - ' + entrega_xBairro + ' - ' + entrega_xMun + '/' + entrega_UF", 0.12, W, 5);

            // Footer height 2.6 holds the QR code, which ends at 0.75 + 1.3 = 2.05.
            TRaveBand Rodape = CFeBand(Page, Reg, "bndRodape", 2.6, Master);
            CFeDataMemo(Page, Rodape, "dtInfCpl", Cfe, "infadic_infCpl", 0, W, 5);
            DataText(Page, Rodape, "dtLei12741", Cfe, "'Valor aproximado dos tributos (Lei 12.741/2012) R$ ' + total_vCFeLei12741", 0, 0.25, W, 5);
            DataText(Page, Rodape, "dtSAT", Cfe, "'SAT No. ' + ide_nserieSAT + '  ' + ide_dEmi + ' ' + ide_hEmi", 0, 0.4, W, 6).FontJustify = TPrintJustify.pjCenter;
            DataText(Page, Rodape, "dtChave", Cfe, "IdFormatado", 0, 0.55, W, 5).FontJustify = TPrintJustify.pjCenter;
            TRaveBitmap QR = Add(new TRaveBitmap(Page), Rodape, "imgQRCode");
            QR.DataView = Cfe;
            QR.DataField = "ide_QRCode";
            // Centered in the region: for the 1.97 receipt W is 1.81, so Left is (1.81 - 1.3) / 2
            // = 0.255; for 3.15 it is (2.99 - 1.3) / 2 = 0.845.
            QR.Left = (W - 1.3) / 2;
            QR.Top = 0.75;
            QR.Width = 1.3;
            QR.Height = 1.3;
        }

        /// <summary>
        /// The cancellation reads every field from RvDscCFe alone, with no detail views. The canc_
        /// fields fill the band headed as the cancelled CF-e; the ide_ fields and IdFormatado fill
        /// the band headed as the cancellation.
        /// </summary>
        static void CFeCanc(TRvProject Project, string Name, double Width)
        {
            TRavePage Page;
            TRaveRegion Reg = CFePage(Project, Name, Width, out Page);
            double W = Reg.Width;
            TRaveDataView Cfe = DataView(Project, Tdm2, "RvDscCFe");

            // Master is 0.9 tall, shorter than the sale's 1.15, since the consumer line has its
            // own band and there is no column caption.
            TRaveDataBand Master = CFeDataBand(Page, Reg, "dbCFe", Cfe, 0.9, null, null);
            CFeHeader(Page, Master, Cfe, W);
            DataText(Page, Master, "dtNumero", Cfe, "'Extrato No. ' + ide_nCFe", 0, 0.65, W, 7).FontJustify = TPrintJustify.pjCenter;
            Text(Page, Master, "txtTitulo", "CUPOM FISCAL ELETRONICO - SAT - CANCELAMENTO", 0, 0.78, 6);

            TRaveBand Consumidor = CFeBand(Page, Reg, "bndConsumidor", 0.14, Master);
            DataText(Page, Consumidor, "dtConsumidor", Cfe, "'CPF/CNPJ do Consumidor: ' + dest_CPFCNPJ", 0, 0, W, 5);

            // Height 2.3 holds the QR code from 0.6 to 1.9 under the four lines of text.
            TRaveBand Cancelado = CFeBand(Page, Reg, "bndCancelado", 2.3, Master);
            Text(Page, Cancelado, "txtCancelado", "DADOS DO CUPOM FISCAL ELETRONICO CANCELADO", 0, 0, 5);
            DataText(Page, Cancelado, "dtvCFe", Cfe, "'TOTAL R$ ' + total_vCFe", 0, 0.13, W, 8);
            DataText(Page, Cancelado, "dtEmissao", Cfe, "'SAT No. ' + ide_nserieSAT + '  ' + canc_dEmi + ' ' + canc_hEmi", 0, 0.3, W, 6).FontJustify = TPrintJustify.pjCenter;
            DataText(Page, Cancelado, "dtChaveCancelada", Cfe, "canc_chCancFormatado", 0, 0.43, W, 5).FontJustify = TPrintJustify.pjCenter;
            TRaveBitmap QRCanc = Add(new TRaveBitmap(Page), Cancelado, "imgQRCodeCancelado");
            QRCanc.DataView = Cfe;
            QRCanc.DataField = "canc_QRCode";
            QRCanc.Left = (W - 1.3) / 2;
            QRCanc.Top = 0.6;
            QRCanc.Width = 1.3;
            QRCanc.Height = 1.3;

            // Same layout as the band above, but with the ide_ date and time, IdFormatado and
            // ide_QRCode; height 2.2 holds its QR code from 0.45 to 1.75.
            TRaveBand Cancelamento = CFeBand(Page, Reg, "bndCancelamento", 2.2, Master);
            Text(Page, Cancelamento, "txtCancelamento", "DADOS DO CUPOM FISCAL ELETRONICO DE CANCELAMENTO", 0, 0, 5);
            DataText(Page, Cancelamento, "dtCancelamento", Cfe, "'SAT No. ' + ide_nserieSAT + '  ' + ide_dEmi + ' ' + ide_hEmi", 0, 0.13, W, 6).FontJustify = TPrintJustify.pjCenter;
            DataText(Page, Cancelamento, "dtChave", Cfe, "IdFormatado", 0, 0.26, W, 5).FontJustify = TPrintJustify.pjCenter;
            TRaveBitmap QR = Add(new TRaveBitmap(Page), Cancelamento, "imgQRCode");
            QR.DataView = Cfe;
            QR.DataField = "ide_QRCode";
            QR.Left = (W - 1.3) / 2;
            QR.Top = 0.45;
            QR.Width = 1.3;
            QR.Height = 1.3;
        }
    }
}
