/*
 * Declares two tables with the same twenty-eight columns. ITGSOLICITACAODET3 is keyed on
 * IDSOLICITACAO plus SEQLINHA. ITGSOLICITACAODET3_CONSULTA passes no key columns to TabelaTipada,
 * so it accepts any rows, duplicates included. Both row classes expose the same five columns
 * (IDSOLICITACAO, DATAARQUIVO, NOSSONUMERO, NUMERODOC and VALOR); their decimal and date getters
 * throw on DBNull and their text getters return null.
 */
namespace Integrador.Classes.ItgSolicitacaoDet3
{
    using System.Data;

    /// <summary>Typed DataSet of ITGSOLICITACAODET3, ITGSOLICITACAODET3_CONSULTA: the columns the module reads and writes, the key, the members the code calls.</summary>
    public partial class DsITGSOLICITACAODET3 : DataSet
    {
        public class ITGSOLICITACAODET3DataTable : TabelaTipada<ITGSOLICITACAODET3Row>
        {
            /// <summary>
            /// The key is SEQLINHA within IDSOLICITACAO, not SEQREMESSA. Two rows of one request
            /// with the same SEQLINHA collide even if their SEQREMESSA differs.
            /// </summary>
            public ITGSOLICITACAODET3DataTable() : base("ITGSOLICITACAODET3", "IDSOLICITACAO:N SEQREMESSA:N SEQLINHA:N DATAARQUIVO:D CODBANCO:N NOMEBANCO:S CODCEDENTE:S NOMECEDENTE:S CODAGENCIA:S CODCARTEIRA:S CODCONTACORRENTE:S NOSSONUMERO:S NOSSONUMERODIG:S DATAEMISSAO:D DATAVENCIMENTO:D NUMERODOC:S VALOR:N INSTRUCAO1:S INSTRUCAO2:S MENSAGEM1:S MENSAGEM2:S IDPROVIDER:N NOMEPROVIDER:S CPFCNPJ:S ENDERECO:S CEP:S CEPSUFIXO:S LINHA:S", "IDSOLICITACAO", "SEQLINHA") { }
        }

        public class ITGSOLICITACAODET3Row : DataRow
        {
            internal ITGSOLICITACAODET3Row(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public System.DateTime DATAARQUIVO { get => (System.DateTime)this["DATAARQUIVO"]; set => this["DATAARQUIVO"] = value; }
            public string NOSSONUMERO { get => this["NOSSONUMERO"] as string; set => this["NOSSONUMERO"] = value; }
            public string NUMERODOC { get => this["NUMERODOC"] as string; set => this["NUMERODOC"] = value; }
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }

        /// <summary>
        /// Serializable with the protected constructor below, so this table can be rebuilt from
        /// serialized data. Unlike ITGSOLICITACAODET3 it has no key, so Rows.Find on it throws
        /// MissingPrimaryKeyException.
        /// </summary>
        [System.Serializable]
        public class ITGSOLICITACAODET3_CONSULTADataTable : TabelaTipada<ITGSOLICITACAODET3_CONSULTARow>
        {
            /// <summary>
            /// The empty key list leaves PrimaryKey empty, so rows are not checked for duplicates
            /// and no column refuses DBNull through a key.
            /// </summary>
            public ITGSOLICITACAODET3_CONSULTADataTable() : base("ITGSOLICITACAODET3_CONSULTA", "IDSOLICITACAO:N SEQREMESSA:N SEQLINHA:N DATAARQUIVO:D CODBANCO:N NOMEBANCO:S CODCEDENTE:S NOMECEDENTE:S CODAGENCIA:S CODCARTEIRA:S CODCONTACORRENTE:S NOSSONUMERO:S NOSSONUMERODIG:S DATAEMISSAO:D DATAVENCIMENTO:D NUMERODOC:S VALOR:N INSTRUCAO1:S INSTRUCAO2:S MENSAGEM1:S MENSAGEM2:S IDPROVIDER:N NOMEPROVIDER:S CPFCNPJ:S ENDERECO:S CEP:S CEPSUFIXO:S LINHA:S") { }
            protected ITGSOLICITACAODET3_CONSULTADataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        }

        public class ITGSOLICITACAODET3_CONSULTARow : DataRow
        {
            internal ITGSOLICITACAODET3_CONSULTARow(DataRowBuilder builder) : base(builder) { }
            public decimal IDSOLICITACAO { get => (decimal)this["IDSOLICITACAO"]; set => this["IDSOLICITACAO"] = value; }
            public System.DateTime DATAARQUIVO { get => (System.DateTime)this["DATAARQUIVO"]; set => this["DATAARQUIVO"] = value; }
            public string NOSSONUMERO { get => this["NOSSONUMERO"] as string; set => this["NOSSONUMERO"] = value; }
            public string NUMERODOC { get => this["NUMERODOC"] as string; set => this["NUMERODOC"] = value; }
            public decimal VALOR { get => (decimal)this["VALOR"]; set => this["VALOR"] = value; }
        }
    }
}
