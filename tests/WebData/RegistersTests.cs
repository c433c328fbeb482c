/*
 * Tests the register classes against the test database: each one saves a record from a page built
 * by Pagina, finds it with its own Get search, saves it again with one field changed, and deletes
 * it. Pagina, Conexao, Configurar and Valor come from WebDataSetup.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using Integrador.Classes.Caixa;
using Integrador.Classes.ItgCaixaColeta;
using Integrador.Classes.ItgLocalConf;
using Integrador.Classes.ItgOperador;
using Integrador.Classes.ItgProduto;
using Integrador.Classes.ItgPromotor;
using Utils.Classes;
using Xunit;
using static Tests.WebData.WebDataSetup;

namespace Tests.WebData
{
	/// <summary>The register classes: a search with two filters, and a record saved from the page, read back, changed
	/// from the page and deleted, through each class's own Gravar, Get and Excluir.</summary>
	public class RegistersTests
	{
		/// <summary>
		/// A named delegate is needed because Action cannot declare a ref parameter.
		/// </summary>
		delegate void Salvar(Page pagina, AcoesPagina acao, ref string msg);

		static DataRow Unico(DataTable dt)
		{
			Assert.Equal(1, dt.Rows.Count);
			return dt.Rows[0];
		}

		// Saves the fields as a new record, finds it, saves it again with "campo" changed, and deletes it.
		static void IdaEVolta(Salvar salvar, Func<DataTable> buscar, Action<DataRow> excluir, string campo, string novo, params string[] campos)
		{
			// Each save must leave msg empty; a message means it was refused.
			string msg = "";
			salvar(Pagina(campos), AcoesPagina.Incluir, ref msg);
			Assert.Equal("", msg);
			DataRow dr = Unico(buscar());
			// The key column is appended to the fields so the Alterar save updates the record just
			// made, not a new one.
			string chave = dr.Table.PrimaryKey[0].ColumnName;
			var alterados = campos.Concat(new[] { chave, dr[chave].ToString() }).ToArray();
			// Fields are name-value pairs: for Caixa "CODCONTA" is at index 8, so index 9 becomes
			// "222"; no value may equal an earlier field's name.
			alterados[Array.IndexOf(alterados, campo) + 1] = novo;
			salvar(Pagina(alterados), AcoesPagina.Alterar, ref msg);
			Assert.Equal("", msg);
			dr = Unico(buscar());
			Assert.Equal(novo, dr[campo].ToString());
			excluir(dr);
			// After deletion the same search must find nothing.
			Assert.Empty(buscar().Rows);
		}

		[Fact]
		public void Caixa()
		{
			var c = new ITGCAIXA();
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m), () => c.GetItgCaixa(null, "777", "TESTE", null, null),
				dr => c.Excluir((DsITGCAIXA.ITGCAIXARow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"CODCONTA", "222", "IDINTEGRACAO", "777", "DESCRICAO", "CAIXA TESTE", "SITUACAO", "1", "TIPOINTEGRACAO", "1", "CODCONTA", "111");
		}

		[Fact]
		public void CaixaColetaSearchesItsDescriptionWithoutCase()
		{
			var c = new ITGCAIXACOLETA();
			// Searches by "coletor teste" in lower case, while the record stores "COLETOR TESTE".
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m),
				() => c.GetItgCaixaColeta(null, "5", null, null, "coletor teste", null, Conexao),
				dr => c.Excluir((DsITGCAIXACOLETA.ITGCAIXACOLETARow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"IDDEPARTAMENTO", "7", "IDEMPRESA", "5", "IDDEPARTAMENTO", "6", "IDCAIXA", "101", "DESCRICAO", "COLETOR TESTE", "SITUACAO", "1");
		}

		[Fact]
		public void LocalConf()
		{
			var c = new ITGLOCALCONF();
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m), () => c.GetItgLocalConf(null, "LOCAL TESTE", "1"),
				dr => c.Excluir((DsITGLOCALCONF.ITGLOCALCONFRow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"IDUSUARIOCAD", "2", "DESCRICAO", "LOCAL TESTE", "SITUACAO", "1", "IDUSUARIOCAD", "1");
		}

		[Fact]
		public void OperadorIsFoundByItsUsersName()
		{
			var c = new ITGOPERADOR();
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m), () => c.GetItgOperador(null, "Administrador", null, null, "599", null),
				dr => c.Excluir((DsITGOPERADOR.ITGOPERADORRow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"SITUACAO", "0", "IDUSUARIO", "1", "CODINTEGRACAO", "599", "SITUACAO", "1");
		}

		[Fact]
		public void ProdutoIsFoundByAPartOfItsDescription()
		{
			var c = new ITGPRODUTO();
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m), () => c.GetItgProduto("", "299", "TESTE", "1"),
				dr => c.Excluir((DsITGPRODUTO.ITGPRODUTORow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"CODHISTORICO", "41", "IDINTEGRACAO", "299", "DESCRICAO", "PRODUTO TESTE", "SITUACAO", "1", "CODHISTORICO", "40");
		}

		[Fact]
		public void Promotor()
		{
			var c = new ITGPROMOTOR();
			IdaEVolta((Page p, AcoesPagina a, ref string m) => c.Gravar(p, "1", "1", "IT", a, ref m), () => c.GetItgPromotor(null, "TESTE", "399", null),
				dr => c.Excluir((DsITGPROMOTOR.ITGPROMOTORRow)dr, "1", "1", "IT", "127.0.0.1", "/Cad.aspx"),
				"CODINTEGRACAO2", "2", "NOMEPROMOTOR", "PROMOTOR TESTE", "CODINTEGRACAO", "399", "SITUACAO", "1", "CODINTEGRACAO2", "1");
		}

		[Fact]
		public void AnEmptyFilterSetsNoCondition()
		{
			Configurar();
			// An empty and a blank filter must return every row, the same count the table gives by
			// SQL.
			var dt = new ITGLOCALCONF().GetItgLocalConf("", " ", null);
			Assert.Equal(Convert.ToInt32(Valor("SELECT count(*) FROM ITGLOCALCONF")), dt.Rows.Count);
		}
	}
}
