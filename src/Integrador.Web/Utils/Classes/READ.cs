/*
 * Builds and runs one parameterized OLE DB SELECT per call. Pesquisar walks the filter slots in
 * order, turns each filled one into a condition with "?" placeholders and a matching value,
 * appends an optional raw condition, and then fills the caller's DataTable. The enums give each
 * filter its value type and comparison, and Valor converts the typed text before it becomes a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace Utils.Classes
{
    /// <summary>
    /// The searches of the module's pages: SELECT columns FROM tables WHERE (the filters whose value is set, as
    /// parameters) [AND extra condition] ORDER BY order, into the caller's table.
    /// </summary>
    public static class READ
    {
        /// <summary>What a filter's value is: a number, a text or a date (the code's spellings of each).</summary>
        public enum DomTipoCampo
        {
            /// <summary>
            /// The aliases share Numero's value, so every spelling behaves alike; only DateTime
            /// changes how Valor converts the text.
            /// </summary>
            Numero, CampoLong = Numero, INT = Numero, Int = Numero, Inteiro = Numero, NUMERIC = Numero, Numeric = Numero,
            Numerico = Numero, TipoInteiro = Numero, cp_Numero = Numero, tcNumero = Numero,
            String, Char = String, STR = String, campoString = String, tcString = String,
            DateTime, TipoData = DateTime
        }

        /// <summary>How a filter compares: equal, contains, between (both ends included), case-insensitive like.</summary>
        public enum DomTipoPesq
        {
            /// <summary>
            /// Any value other than Contem, Entre and Ilike, including every Igual alias, falls to
            /// the equality branch in Pesquisar.
            /// </summary>
            Igual, IGUAL = Igual, IgualA = Igual, cp_Igual = Igual, tpIgual = Igual,
            Contem, CONTEM = Contem, tpCont = Contem,
            Entre, EntreInclusivo = Entre,
            Ilike
        }

        /// <summary>
        /// A default slot has a null ValorPesquisa and so adds no condition; its TipoPesquisa
        /// defaults to Igual and its TipoCampo to Numero.
        /// </summary>
        public class CampoPesq
        {
            public string NomeCampo { get; set; }
            public string NomeParametro { get; set; }
            public DomTipoCampo TipoCampo { get; set; }
            public DomTipoPesq TipoPesquisa { get; set; }
            public string ValorPesquisa { get; set; }
            public string ValorPesquisaFinal { get; set; }
        }

        /// <summary>A search's filters, one slot a filter.</summary>
        public class CamposPesq2
        {
            public CamposPesq2(int quantidade)
            {
                for (int i = 0; i < quantidade; i++) ListaCampos.Add(new CampoPesq());
            }

            public List<CampoPesq> ListaCampos { get; } = new List<CampoPesq>();
        }

        public static void Pesquisar(DataTable dt, string tabelas, CamposPesq2 filtros, string colunas, string ordem,
            string sDescCampoOrTabFilho, string stringConncection)
        {
            var condicoes = new List<string>();
            var valores = new List<object>();
            foreach (CampoPesq campo in filtros.ListaCampos)
            {
                bool temInicio = !string.IsNullOrWhiteSpace(campo.ValorPesquisa);
                bool temFim = campo.TipoPesquisa == DomTipoPesq.Entre && !string.IsNullOrWhiteSpace(campo.ValorPesquisaFinal);
                // A slot with neither value is skipped, and ValorPesquisaFinal counts only for
                // Entre.
                if (!temInicio && !temFim) continue;
                // NomeCampo is read only for filled slots, and it goes into the SQL text trimmed
                // rather than as a parameter.
                string nome = campo.NomeCampo.Trim();
                switch (campo.TipoPesquisa)
                {
                    // For example, ID Igual "12" followed by NOME Contem "ana" gives "ID = ? AND
                    // NOME LIKE ?" with the values "12" and "%ana%".
                    case DomTipoPesq.Contem:
                        condicoes.Add(nome + " LIKE ?");
                        valores.Add("%" + campo.ValorPesquisa.Trim() + "%");
                        break;
                    case DomTipoPesq.Ilike:
                        condicoes.Add("UPPER(" + nome + ") LIKE UPPER(?)");
                        valores.Add("%" + campo.ValorPesquisa.Trim() + "%");
                        break;
                    // Either end may be missing. With only the final value set, for example VALOR
                    // between "" and "100", the slot adds just "VALOR <= ?" with "100".
                    case DomTipoPesq.Entre:
                        if (temInicio) { condicoes.Add(nome + " >= ?"); valores.Add(Valor(campo, campo.ValorPesquisa)); }
                        if (temFim) { condicoes.Add(nome + " <= ?"); valores.Add(Valor(campo, campo.ValorPesquisaFinal)); }
                        break;
                    default:
                        condicoes.Add(nome + " = ?");
                        valores.Add(Valor(campo, campo.ValorPesquisa));
                        break;
                }
            }
            // The extra condition is appended as written, inside parentheses, after the filters,
            // and it takes no parameter.
            if (!string.IsNullOrWhiteSpace(sDescCampoOrTabFilho)) condicoes.Add("(" + sDescCampoOrTabFilho + ")");

            var sql = new StringBuilder("SELECT ").Append(colunas).Append(" FROM ").Append(tabelas);
            // With no filled filter and no extra condition, the WHERE clause is left out and every
            // row of the tables is read.
            if (condicoes.Count > 0) sql.Append(" WHERE ").Append(string.Join(" AND ", condicoes));
            if (!string.IsNullOrWhiteSpace(ordem)) sql.Append(" ORDER BY ").Append(ordem);

            using (var cn = new OleDbConnection(stringConncection))
            {
                cn.Open();
                var cmd = new OleDbCommand(sql.ToString(), cn);
                // OLE DB binds "?" by position, so the values are added in the same order their
                // conditions were built.
                foreach (object v in valores) cmd.Parameters.AddWithValue("?", v);
                // Fill adds the result to dt without clearing it. When dt has a primary key, an
                // incoming row with an existing key refreshes that row instead of being added.
                new OleDbDataAdapter(cmd).Fill(dt);
            }
        }

        // Dates are read in the page's culture; numbers and texts go as typed, converted by the database.
        static object Valor(CampoPesq campo, string texto)
            => campo.TipoCampo == DomTipoCampo.DateTime ? (object)System.DateTime.Parse(texto.Trim()) : texto.Trim();
    }
}
