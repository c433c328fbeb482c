using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using Elrevia.Delphi;


namespace Autenticacao
{
    #region Clases
   [Serializable]
   [TUnitName("Autenticacao.autenticador")]
   [GeneratedCode("wsdl", "2.0.50727.42")]
   [XmlTypeAttribute(Namespace="http://auth.example")]
   public enum SituacaoCliente : byte {
			
		Ativo,
			
		Inativo,
			
		Inexistente,
			
		SenhaInvalida,
			
		VersaoInvalida,
			
		Desabilitado}
    #endregion
  
    #region Delegates
    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFeCompletedEventHandler(object sender, ValidaNFeCompletedEventArgs e);

    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFCeCompletedEventHandler(object sender, ValidaNFCeCompletedEventArgs e);

    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaCTeCompletedEventHandler(object sender, ValidaCTeCompletedEventArgs e);

    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaSATCompletedEventHandler(object sender, ValidaSATCompletedEventArgs e);

    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaApisulCompletedEventHandler(object sender, ValidaApisulCompletedEventArgs e);

    [TUnitName("Autenticacao.autenticador")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFSeCompletedEventHandler(object sender, ValidaNFSeCompletedEventArgs e);
    #endregion
}
