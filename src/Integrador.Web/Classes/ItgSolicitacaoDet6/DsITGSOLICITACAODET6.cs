/*
 * Declares ITGSOLICITACAODET6 and ITGSOLICITACAODET6_CONSULTA, both with twenty-nine columns that
 * add DIGCONTACORRENTE to the ITGSOLICITACAODET3 list. The first is keyed on IDSOLICITACAO plus
 * SEQLINHA. The second passes no key, so it accepts duplicate rows and Rows.Find on it throws.
 * Both row classes expose IDSOLICITACAO, DATAARQUIVO, NOSSONUMERO, NUMERODOC and VALOR.
 */
namespace Integrador.Classes.ItgSolicitacaoDet6
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAODET6, ITGSOLICITACAODET6_CONSULTA: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAODET6 : DataSet
    {
        public class ITGSOLICITACAODET6DataTable : TabelaTipada<ITGSOLICITACAODET6Row>
        {
            /// <summary>
            /// Because the key columns refuse DBNull, IDSOLICITACAO and SEQLINHA must both be set
            /// before Rows.Add. A repeated pair throws ConstraintException.
            /// </summary>
            public ITGSOLICITACAODET6DataTable() : base("ITGSOLICITACAODET6", "IDSOLICITACAO:N SEQREMESSA:N SEQLINHA:N DATAARQUIVO:D CODBANCO:N NOMEBANCO:S CODCEDENTE:S NOMECEDENTE:S CODAGENCIA:S CODCARTEIRA:S CODCONTACORRENTE:S DIGCONTACORRENTE:S NOSSONUMERO:S NOSSONUMERODIG:S DATAEMISSAO:D DATAVENCIMENTO:D NUMERODOC:S VALOR:N INSTRUCAO1:S INSTRUCAO2:S MENSAGEM1:S MENSAGEM2:S IDPROVIDER:N NOMEPROVIDER:S CPFCNPJ:S ENDERECO:S CEP:S CEPSUFIXO:S LINHA:S", "IDSOLICITACAO", "SEQLINHA") { }
        }

        public class ITGSOLICITACAODET6Row : DataRow
        {
            internal ITGSOLICITACAODET6Row(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public System.DateTime DATAARQUIVO { get => (System.DateTime)this["DATAARQUIVO"]; set => this["DATAARQUIVO"] = value; }
            public string NOSSONUMERO { get => this["NOSSONUMERO"] as string; set => this["NOSSONUMERO"] = value; }
            public string NUMERODOC { get => this["NUMERODOC"] as string; set => this["NUMERODOC"] = value; }
            /// <summary>
            /// VALOR is decimal to match the N in the column list; the cast fails if that type
            /// letter is changed.
            /// </summary>
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }

        /// <summary>
        /// Has neither the Serializable attribute nor a serialization constructor, so it is built
        /// only from the column list below.
        /// </summary>
        public class ITGSOLICITACAODET6_CONSULTADataTable : TabelaTipada<ITGSOLICITACAODET6_CONSULTARow>
        {
            public ITGSOLICITACAODET6_CONSULTADataTable() : base("ITGSOLICITACAODET6_CONSULTA", "IDSOLICITACAO:N SEQREMESSA:N SEQLINHA:N DATAARQUIVO:D CODBANCO:N NOMEBANCO:S CODCEDENTE:S NOMECEDENTE:S CODAGENCIA:S CODCARTEIRA:S CODCONTACORRENTE:S DIGCONTACORRENTE:S NOSSONUMERO:S NOSSONUMERODIG:S DATAEMISSAO:D DATAVENCIMENTO:D NUMERODOC:S VALOR:N INSTRUCAO1:S INSTRUCAO2:S MENSAGEM1:S MENSAGEM2:S IDPROVIDER:N NOMEPROVIDER:S CPFCNPJ:S ENDERECO:S CEP:S CEPSUFIXO:S LINHA:S") { }
        }

        public class ITGSOLICITACAODET6_CONSULTARow : DataRow
        {
            internal ITGSOLICITACAODET6_CONSULTARow(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            /// <summary>
            /// DATAARQUIVO throws InvalidCastException on DBNull, while NOSSONUMERO and NUMERODOC
            /// below return null instead.
            /// </summary>
            public System.DateTime DATAARQUIVO { get => (System.DateTime)this["DATAARQUIVO"]; set => this["DATAARQUIVO"] = value; }
            public string NOSSONUMERO { get => this["NOSSONUMERO"] as string; set => this["NOSSONUMERO"] = value; }
            public string NUMERODOC { get => this["NUMERODOC"] as string; set => this["NUMERODOC"] = value; }
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }
    }
}
