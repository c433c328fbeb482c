namespace Autenticacao
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace = "http://auth.lanbevia.com.br")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public enum SituacaoCliente : byte
    {
        Ativo = 0,
        Inativo = 1,
        Inexistente = 2,
        SenhaInvalida = 3,
        VersaoInvalida = 4,
        Desabilitado = 5,
    }

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaApisulCompletedEventHandler(object sender, ValidaApisulCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaCTeCompletedEventHandler(object sender, ValidaCTeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFCeCompletedEventHandler(object sender, ValidaNFCeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFSeCompletedEventHandler(object sender, ValidaNFSeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaNFeCompletedEventHandler(object sender, ValidaNFeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.42")]
    public delegate void ValidaSATCompletedEventHandler(object sender, ValidaSATCompletedEventArgs e);
}
