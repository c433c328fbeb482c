using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Elrevia.Delphi;

namespace untClasseBase
{
    #region Enums
   [Serializable]
   [TUnitName("untClasseBase")]
   [XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
   [GeneratedCode("xsd", "2.0.50727.42")]
   public enum TEventoInfEventoDetEventoDescEvento : byte {
			
		[XmlEnumAttribute("Carta de Correção")]
		CartadeCorrecaoComAcento,
			
		[XmlEnumAttribute("Carta de Correcao")]
		CartadeCorrecaoSemAcento,
			
		[XmlEnumAttribute("Cancelamento")]
		Cancelamento,
			
		[XmlEnumAttribute("Confirmacao da Operacao")]
		ConfirmacaodaOperacao,
			
		[XmlEnumAttribute("Ciencia da Operacao")]
		CienciadaOperacao,
			
		[XmlEnumAttribute("Desconhecimento da Operacao")]
		DesconhecimentodaOperacao,
			
		[XmlEnumAttribute("Operacao nao Realizada")]
		OperacaonaoRealizada,
			
		[XmlEnumAttribute("CT-e Autorizado")]
		CTeAutorizado,
			
		[XmlEnumAttribute("CT-e Cancelado")]
		CTeCancelado,
			
		[XmlEnumAttribute("Registro Passagem NFe")]
		RegistroPassagemNFe,
			
		[XmlEnumAttribute("Vistoria SUFRAMA")]
		VistoriaSUFRAMA,
			
		[XmlEnumAttribute("Confirmacao de Internalizacao da Mercadoria na SUFRAMA")]
		ConfirmacaoSUFRAMA,
			
		[XmlEnumAttribute("Comprovante de Entrega da NF-e")]
		ComprovanteEntregaNFe,
			
		[XmlEnumAttribute("Comprovante de Entrega do CT-e")]
		ComprovanteEntregaCTe,
			
		[XmlEnumAttribute("Cancelamento Comprovante de Entrega da NF-e")]
		CancelamentoEntregaNFe,
			
		[XmlEnumAttribute("Ator interessado na NF-e")]
		AtorInteressadoNFe,
			
		[XmlEnumAttribute("Informação de efetivo pagamento integral para liberar crédito presumido do adquirente")]
		EfetivoPagamentoIntegral,
			
		[XmlEnumAttribute("Solicitação de Apropriação de crédito presumido")]
		SolicitacaoApropriacaoCredito,
			
		[XmlEnumAttribute("Destinação de item para consumo pessoal")]
		DestinacaoConsumoPessoal,
			
		[XmlEnumAttribute("Aceite de débito na apuração por emissão de nota de crédito")]
		AceiteDebitoApuracao,
			
		[XmlEnumAttribute("Imobilização de Item")]
		ImobilizacaoDeItem,
			
		[XmlEnumAttribute("Solicitação de Apropriação de Crédito de Combustível")]
		SolicitacaoApropriacaoCreditoCombustivel,
			
		[XmlEnumAttribute("Solicitação de Apropriação de Crédito para bens e serviços que dependem de atividade do adquirente")]
		SolicitacaoApropriacaoCreditoBensServicos,
			
		[XmlEnumAttribute("Manifestação sobre Pedido de Transferência de Crédito de IBS em Operação de Sucessão")]
		ManifestacaoPedidoTransferenciaCreditoIBS,
			
		[XmlEnumAttribute("Manifestação sobre Pedido de Transferência de Crédito de CBS em Operação de Sucessão")]
		ManifestacaoPedidoTransferenciaCreditoCBS,
			
		[XmlEnumAttribute("Cancelamento de Evento")]
		CancelamentoEvento,
			
		[XmlEnumAttribute("Importação em ALC/ZFM não convertida em isenção")]
		ImportacaoALCZFM,
			
		[XmlEnumAttribute("Perecimento, perda, roubo ou furto durante o transporte contratado pelo adquirente")]
		PerecimentoPerdaRouboFurtoAdquirente,
			
		[XmlEnumAttribute("Perecimento, perda, roubo ou furto durante o transporte contratado pelo fornecedor")]
		PerecimentoPerdaRouboFurtoFornecedor,
			
		[XmlEnumAttribute("Fornecimento não realizado com pagamento antecipado")]
		FornecimentoNaoRealizadoPagamentoAntecipado,
			
		[XmlEnumAttribute("Atualização da Data de Previsão de Entrega")]
		AtualizacaoDataPrevistaEntrega,
			
		[XmlEnumAttribute("Vinculação Pagamento")]
		VinculacaoPagamento}
	
	[Serializable]
	[XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
	[TUnitName("untClasseBase")]
	[GeneratedCode("xsd", "2.0.50727.42")]
	public enum TipoCredPres : byte {
			
		[XmlEnum("vCredPres")]
		tcpvCredPres,
			
		[XmlEnum("vCredPresCondSus")]
		tcpvCredPresCondSus}
	

	 [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
	 [TUnitName("untClasseBase")]
	 [GeneratedCode("xsd", "2.0.50727.42")]
	 [Serializable]
	public enum TipoDocumento : byte {
			
		[XmlEnumAttribute("CNPJ")]
		tdCNPJ,
			
		[XmlEnumAttribute("CPF")]
		tdCPF,

		[XmlEnumAttribute("idEstrangeiro")]
		tdIdEstrangeiro,
			
		[XmlEnumAttribute("")]
		tdNaoIdentificado}
		
	
	[Serializable]
	[XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitName("untClasseBase")]
	public enum TipoEventoItem1 : byte {
			
		[XmlEnumAttribute("xCorrecao")]
		tei1xCorrecao,
			
		[XmlEnumAttribute("nProt")]
		tei1nProt,
			
		[XmlEnumAttribute("cOrgaoAutor")]
		tei1cOrgaoAutor}

    [Serializable]
    [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe", IncludeInSchema = false)]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [TUnitName("untClasseBase")]
    public enum TipoEventoItem10 : byte
    {
			
		[XmlEnumAttribute("dhHashComprovante")]
		tei10dhHashComprovante
	}
	#endregion
}
