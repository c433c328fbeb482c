namespace untClasseBase
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum TEventoInfEventoDetEventoDescEvento : byte
    {
        [XmlEnum("Carta de Correção")]
        CartadeCorrecaoComAcento = 0,
        [XmlEnum("Carta de Correcao")]
        CartadeCorrecaoSemAcento = 1,
        [XmlEnum("Cancelamento")]
        Cancelamento = 2,
        [XmlEnum("Confirmacao da Operacao")]
        ConfirmacaodaOperacao = 3,
        [XmlEnum("Ciencia da Operacao")]
        CienciadaOperacao = 4,
        [XmlEnum("Desconhecimento da Operacao")]
        DesconhecimentodaOperacao = 5,
        [XmlEnum("Operacao nao Realizada")]
        OperacaonaoRealizada = 6,
        [XmlEnum("CT-e Autorizado")]
        CTeAutorizado = 7,
        [XmlEnum("CT-e Cancelado")]
        CTeCancelado = 8,
        [XmlEnum("Registro Passagem NFe")]
        RegistroPassagemNFe = 9,
        [XmlEnum("Vistoria SUFRAMA")]
        VistoriaSUFRAMA = 10,
        [XmlEnum("Confirmacao de Internalizacao da Mercadoria na SUFRAMA")]
        ConfirmacaoSUFRAMA = 11,
        [XmlEnum("Comprovante de Entrega da NF-e")]
        ComprovanteEntregaNFe = 12,
        [XmlEnum("Comprovante de Entrega do CT-e")]
        ComprovanteEntregaCTe = 13,
        [XmlEnum("Cancelamento Comprovante de Entrega da NF-e")]
        CancelamentoEntregaNFe = 14,
        [XmlEnum("Ator interessado na NF-e")]
        AtorInteressadoNFe = 15,
        [XmlEnum("Informação de efetivo pagamento integral para liberar crédito presumido do adquirente")]
        EfetivoPagamentoIntegral = 16,
        [XmlEnum("Solicitação de Apropriação de crédito presumido")]
        SolicitacaoApropriacaoCredito = 17,
        [XmlEnum("Destinação de item para consumo pessoal")]
        DestinacaoConsumoPessoal = 18,
        [XmlEnum("Aceite de débito na apuração por emissão de nota de crédito")]
        AceiteDebitoApuracao = 19,
        [XmlEnum("Imobilização de Item")]
        ImobilizacaoDeItem = 20,
        [XmlEnum("Solicitação de Apropriação de Crédito de Combustível")]
        SolicitacaoApropriacaoCreditoCombustivel = 21,
        [XmlEnum("Solicitação de Apropriação de Crédito para bens e serviços que dependem de atividade do adquirente")]
        SolicitacaoApropriacaoCreditoBensServicos = 22,
        [XmlEnum("Manifestação sobre Pedido de Transferência de Crédito de IBS em Operação de Sucessão")]
        ManifestacaoPedidoTransferenciaCreditoIBS = 23,
        [XmlEnum("Manifestação sobre Pedido de Transferência de Crédito de CBS em Operação de Sucessão")]
        ManifestacaoPedidoTransferenciaCreditoCBS = 24,
        [XmlEnum("Cancelamento de Evento")]
        CancelamentoEvento = 25,
        [XmlEnum("Importação em ALC/ZFM não convertida em isenção")]
        ImportacaoALCZFM = 26,
        [XmlEnum("Perecimento, perda, roubo ou furto durante o transporte contratado pelo adquirente")]
        PerecimentoPerdaRouboFurtoAdquirente = 27,
        [XmlEnum("Perecimento, perda, roubo ou furto durante o transporte contratado pelo fornecedor")]
        PerecimentoPerdaRouboFurtoFornecedor = 28,
        [XmlEnum("Fornecimento não realizado com pagamento antecipado")]
        FornecimentoNaoRealizadoPagamentoAntecipado = 29,
        [XmlEnum("Atualização da Data de Previsão de Entrega")]
        AtualizacaoDataPrevistaEntrega = 30,
        [XmlEnum("Vinculação Pagamento")]
        VinculacaoPagamento = 31,
        [XmlEnum("EPEC")]
        EPEC = 32,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum TipoCredPres : byte
    {
        [XmlEnum("vCredPres")]
        tcpvCredPres = 0,
        [XmlEnum("vCredPresCondSus")]
        tcpvCredPresCondSus = 1,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum TipoDocumento : byte
    {
        [XmlEnum("CNPJ")]
        tdCNPJ = 0,
        [XmlEnum("CPF")]
        tdCPF = 1,
        [XmlEnum("idEstrangeiro")]
        tdIdEstrangeiro = 2,
        [XmlEnum("")]
        tdNaoIdentificado = 3,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum TipoEventoItem1 : byte
    {
        [XmlEnum("xCorrecao")]
        tei1xCorrecao = 0,
        [XmlEnum("nProt")]
        tei1nProt = 1,
        [XmlEnum("cOrgaoAutor")]
        tei1cOrgaoAutor = 2,
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    public enum TipoEventoItem10 : byte
    {
        [XmlEnum("dhHashComprovante")]
        tei10dhHashComprovante = 0,
    }
}
