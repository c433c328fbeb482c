/*
 * Calls the web module's data classes directly, without the host, on the test database that
 * WebDataSetup points them at. Pagina builds a page with one bound text box per column, and Valor
 * reads single values back with SQL. The slip tests include, change and cancel the one POS slip
 * whose nosso número is 99990001 and check the posting row that goes with it. The request tests
 * save a request and its processing row in one Oracle-client transaction, as the pages do, and
 * check that a failure undoes both. Tests that build no page call Configurar first so the classes
 * find their connection strings.
 */
using System;
using System.Data.OracleClient;
using Integrador.Classes.ItgBoletoPos;
using Integrador.Classes.ItgProcessamento;
using Integrador.Classes.ItgSolicitacao;
using Integrador.Classes.ItgSolicitacaoDet1;
using Utils.Classes;
using Xunit;
using static Tests.WebData.WebDataSetup;

namespace Tests.WebData
{
	/// <summary>POS slips with their posting and cancelling procedures, and file requests saved with their processing
	/// row in one transaction, as the pages do.</summary>
	public class SlipsAndRequestsTests
	{
		/// <summary>
		/// Column and value pairs read two by two by Pagina. Buscar finds the slip by NOSSONUMERO,
		/// so the slip tests act on this one row.
		/// </summary>
		static readonly string[] Boleto = { "IDLOCALCONF", "1", "IDOPERADOR", "1", "IDPROMOTOR", "1", "IDCEDENTE", "7", "NOSSONUMERO", "99990001",
			"NUMERODOC", "99990001", "VALOR", "100", "VALORCONF", "100", "SITUACAO", "1", "IDUSUARIOLANC", "2" };

		/// <summary>
		/// Filters on nosso número alone and takes the first row, so it fails when the slip is
		/// absent.
		/// </summary>
		static DsITGBOLETOPOS.ITGBOLETOPOSRow Buscar()
			=> new ITGBOLETOPOS().GetItgBoleto(null, "99990001", null, null, null, null, null, null, null, null, null, null)[0];

		[Fact]
		public void ChangingASlipPostsItAndCancellingCancelsThePosting()
		{
			var c = new ITGBOLETOPOS();
			string msg = "";
			// Includes the slip with equal values ("100", "100"), and an empty msg means it was
			// saved.
			c.Gravar(Pagina(Boleto), "1", "2", "IT", AcoesPagina.Incluir, 0, 1, "100", "100", false, ref msg);
			Assert.Equal("", msg);
			var slip = Buscar();
			// A slip that was only included has no receipt number yet.
			Assert.Equal(DBNull.Value, slip["NUMRECIBO"]);

			// Changing needs the key, so the fields are copied and IDBOLETO is appended with the
			// saved id.
			var campos = new string[Boleto.Length + 2];
			Boleto.CopyTo(campos, 0);
			campos[Boleto.Length] = "IDBOLETO";
			campos[Boleto.Length + 1] = slip.IDBOLETO.ToString();
			// Alterar is called with 301 where Incluir had 0. The receipt number read back must
			// equal the one in ITGBOLETOPOSPRODATA for PRS_ID 301 and VALOR 100.
			c.Gravar(Pagina(campos), "1", "2", "IT", AcoesPagina.Alterar, 301, 1, "100", "100", false, ref msg);
			slip = Buscar();
			Assert.Equal(Valor("SELECT NUMRECIBO FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1 AND PRS_ID = 301 AND VALOR = 100", (long)slip.IDBOLETO),
				Convert.ToInt64(slip["NUMRECIBO"]));

			// The row goes to Cancelar with SITUACAO 0. Afterwards the slip reads "Canc." and has
			// no receipt, and its posting row is kept with DATACANC set instead of being deleted.
			slip.SITUACAO = 0;
			c.Cancelar(slip, "1", "2", "IT", "127.0.0.1", "/ConsItgBoletoPos.aspx");
			slip = Buscar();
			Assert.Equal("Canc.", slip["SITUACAODESC"]);
			Assert.Equal(DBNull.Value, slip["NUMRECIBO"]);
			Assert.Equal(1L, Valor("SELECT count(*) FROM ITGBOLETOPOSPRODATA WHERE IDBOLETO = $1 AND DATACANC IS NOT NULL", (long)slip.IDBOLETO));
		}

		[Fact]
		public void DifferingValuesAreNotSavedUnconfirmed()
		{
			string msg = "";
			// 100 and 98 differ and the last flag is false, so Gravar is expected to answer with
			// "Valores Diferentes".
			new ITGBOLETOPOS().Gravar(Pagina(Boleto), "1", "2", "IT", AcoesPagina.Alterar, 0, 1, "100", "98", false, ref msg);
			Assert.StartsWith("Valores Diferentes", msg);
		}

		[Fact]
		public void ALaunchDateRangeTakesTheWholeLastDay()
		{
			Configurar();
			// Both ends of the range are 2026-12-02, and a match on that day shows that the upper
			// bound covers the whole day.
			var dt = new ITGBOLETOPOS().GetItgBoleto(null, null, null, null, null, null, null, "2026-12-02", "2026-12-02", null, null, null);
			Assert.Equal("00012345", Assert.Single(dt).NOSSONUMERO);
			Assert.Equal("00012346", Assert.Single(new ITGBOLETOPOS().GetItgBoleto(null, null, null, null, null, null, null, null, null, "1", null, null)).NOSSONUMERO);
		}

		// As Solicitacao.aspx does: the request and its processing row in one transaction.
		static int Solicitar(Func<int, decimal> idProcessada)
		{
			// Both rows use one connection and one transaction, so a failure on the second insert
			// undoes the first.
			using (var cn = new OracleConnection(Conexao))
			{
				cn.Open();
				OracleTransaction tr = cn.BeginTransaction();
				try
				{
					var row = new DsITGSOLICITACAO.ITGSOLICITACAODataTable().NewITGSOLICITACAORow();
					row.IDSOLICITACAO = 0;
					row.IDLAYOUT = 2;
					row.DATAINICIAL = row.DATAFINAL = new DateTime(2026, 12, 10);
					row.IDUSUARIO = 1;
					row.DATAREGISTRO = DateTime.Now;
					row.SITUACAO = 1;
					// Incluir with IDSOLICITACAO 0, and Gravar returns the new key as a string.
					int codigo = int.Parse(new ITGSOLICITACAO().Gravar(row, AcoesPagina.Incluir, cn, tr));
					var proc = new DsITGPROCESSAMENTO.ITGPROCESSAMENTODataTable().NewITGPROCESSAMENTORow();
					proc.IDPROCESSAMENTO = 0;
					// The caller picks the key the processing row points at: id => id points it at
					// the new request.
					proc.IDSOLICITACAO = idProcessada(codigo);
					new ITGPROCESSAMENTO().Gravar(proc, AcoesPagina.Incluir, cn, tr);
					tr.Commit();
					return codigo;
				}
				catch
				{
					// Rolls back before rethrowing, so the request row is not committed and the
					// exception still reaches the test.
					tr.Rollback();
					throw;
				}
			}
		}

		[Fact]
		public void ARequestIsQueuedAndCancelled()
		{
			Configurar();
			int codigo = Solicitar(id => id);
			var sol = new ITGSOLICITACAO().GetItgSolicitacao(codigo.ToString(), "2", null, null, null)[0];
			Assert.Equal("ENVIADA", sol["DESCSITUACAO"]);
			Assert.Equal("Administrador do Sistema", sol["USUARIO"]);

			// As ConsSolicitacao.aspx cancels it: the request changed, its processing row deleted, in one transaction.
			using (var cn = new OracleConnection(Conexao))
			{
				cn.Open();
				OracleTransaction tr = cn.BeginTransaction();
				sol.SITUACAO = 0;
				sol.DATASITUACAO = DateTime.Now;
				// Sets status 0 with its date, then deletes the processing row in the same
				// transaction.
				new ITGSOLICITACAO().Gravar(sol, AcoesPagina.Alterar, cn, tr);
				var proc = new ITGPROCESSAMENTO();
				proc.Gravar(proc.GetItgProcessamentoFindByIdSolicitacao(codigo.ToString(), Conexao), AcoesPagina.Excluir, cn, tr);
				tr.Commit();
			}
			// After the commit the request reads CANCELADA, and no processing row is left.
			Assert.Equal("CANCELADA", new ITGSOLICITACAO().GetItgSolicitacaoFindByIdSolicitacao(codigo.ToString(), "0", Conexao)["DESCSITUACAO"]);
			Assert.Equal(0L, Valor("SELECT count(*) FROM ITGPROCESSAMENTO WHERE IDSOLICITACAO = $1", (long)codigo));
		}

		[Fact]
		public void AFailingProcessingRowTakesTheRequestBack()
		{
			Configurar();
			// Both counts come back as the same boxed type, so Equal compares their values.
			object antes = Valor("SELECT count(*) FROM ITGSOLICITACAO");
			// The processing row points 1000 past the new key, and the test expects that insert to
			// throw.
			Assert.ThrowsAny<Exception>(() => Solicitar(id => id + 1000));
			Assert.Equal(antes, Valor("SELECT count(*) FROM ITGSOLICITACAO"));
		}

		[Fact]
		public void DetailLinesAreSavedByTheirState()
		{
			Configurar();
			var det = new ITGSOLICITACAODET1();
			// Gravar is expected to act on each row by its DataRowState: row 0 modified, row 1
			// deleted and one row added.
			var dt = det.GetItgSolicitacaoDet1("1");
			dt[0]["VALOR"] = 151m;
			dt[1].Delete();
			dt.Rows.Add(1m, 101m, 201m, 3m, "linha 3");
			using (var cn = new OracleConnection(Conexao))
			{
				cn.Open();
				OracleTransaction tr = cn.BeginTransaction();
				det.Gravar(dt, AcoesPagina.Alterar, cn, tr);
				tr.Commit();
			}
			dt = det.GetItgSolicitacaoDet1("1");
			// Reread, the lines are 1 and then 3, the one added.
			Assert.Equal(new object[] { 1m, 3m }, new[] { dt[0]["NUMEROLINHA"], dt[1]["NUMEROLINHA"] });
			Assert.Equal(151m, dt[0]["VALOR"]);
		}
	}
}
