/*
 * Runs the automated NF-e send once, on the form's first activation. It passes the shared send
 * settings (file, copies, printer) to the reception form and shows that form modally. Then it
 * reads the pipe-delimited TXT reply that form leaves in the configured return folder: a status
 * and a receipt from the first line, and a key from the second. When the status is "103", it keeps
 * showing the return-reception form with that receipt and rereading its "-pro-rec.txt" reply until
 * the status is no longer "105".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untEnviaNFe
{
	[TUnitNameAttribute("untEnviaNFe")]
	public partial class TfrmEnviaNFe : TForm
	{
		/// <summary>
		/// Sets the one-shot flag that FormActivate consumes.
		/// </summary>
		public void FormCreate(Object Sender)
		{
			untEnviaNFe.Units.untEnviaNFe.executar = true;
		}
		
		/// <summary>
		/// OnActivate fires each time the form regains focus, including after the modal windows
		/// opened by Executa close. The flag is cleared before the call, so those later activations
		/// skip the work.
		/// </summary>
		public void FormActivate(Object Sender)
		{
			if (untEnviaNFe.Units.untEnviaNFe.executar)
			{
				untEnviaNFe.Units.untEnviaNFe.executar = false;
				Executa();
			}
		}
		
		/// <summary>
		/// Nothing is returned here; results travel through static fields of the untNFeRecepcao and
		/// untNFeRetRecepcao units and through the TXT files those forms write.
		/// </summary>
		internal void Executa()
		{
			// Variaveis
	    	string vpaRetorno = null;
	    	string vlStatus;
	    	string vlRecibo;
	    	string vlChave;
	    	// Replaced by the populated object that GerarObjeto returns; that object is freed just
	    	// before the form closes.
	    	untClasseConfig.TConfig mConfig;
	    	System.Exception Ex;
	    	Elrevia.Delphi.Text vlTXT = default(Elrevia.Delphi.Text);

	    	// Cria Variaveis
	    	mConfig = new untClasseConfig.TConfig();

	    	// Cria classes
	    	mConfig = (untClasseConfig.TConfig)(mConfig.GerarObjeto());

	    	// Abre janela para transmitir NFe
	    	untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao = new untNFeRecepcao.TfrmNFeRecepcao(Elrevia.Vcl.Units.Forms.Application);
	    	// These statics must be set before ShowModal, because the reception form reads them
	    	// while it runs.
	    	untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec = untEnviaNFe.Units.untEnviaNFe.ArquivoEnv;
	    	untNFeRecepcao.Units.untNFeRecepcao.NumeroCopiasRec = untEnviaNFe.Units.untEnviaNFe.NumeroCopiasEnv;
	    	untNFeRecepcao.Units.untNFeRecepcao.ImpressoraRec = untEnviaNFe.Units.untEnviaNFe.ImpressoraEnv;
	    	untNFeRecepcao.Units.untNFeRecepcao.EnvioAutomatizadoRec = true;
	    	untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao.ShowModal();

	    	// ShowModal has returned by now, so the reply file is read only after the reception
	    	// form is done.
	    	untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao.Free();

	    	// Procura o arquivo de retorno
	    	try
	    	{
	    		// The reply keeps the name of the sent file but is looked up in PastaTXTRetorno.
	    		Elrevia.Delphi.Units.System.AssignFile(ref vlTXT, mConfig.PastaTXTRetorno + @"\" + untEnviaNFe.Units.untEnviaNFe.ArquivoEnv);
	    		Elrevia.Delphi.Units.System.Reset(vlTXT);
	    		// Only the first line is read here; the file stays open so the key line can be
	    		// read further down.
	    		vpaRetorno = vlTXT.ReadWideString();
	    		vlTXT.ReadLn();
	        }
	        catch(Exception CachedException)
	        {
				Ex = CachedException;

	    		if (mConfig.ExibirMensagens)
	    			MessageBox.Show("Erro ao tentar abrir o arquivo de retorno TXT com o seguinte erro:" + "\r\r" + Ex.Message, "Erro ao abrir arquivo de retorno TXT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

	    		untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
	        }

    		// Pula as 3 primeiras posições e lê o status
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	// Copy(s, Pos("|") + 1, Length) drops everything up to and including the first pipe
	    	// (positions are 1-based). With no pipe, Pos gives 0 and the string is kept whole; a
	    	// null string gets length 0 through the ?? guard.
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	// For example, "a|b|c|103|x|y|R1|" becomes "103|x|y|R1|" after three drops, and
	    	// Copy(s, 1, Pos - 1) gives "103". If no pipe remains, the count is -1 and the field
	    	// comes out empty.
	    	vlStatus = Elrevia.Vcl.Units.SysUtils.Trim(
	    		Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1));

    		// Captura o Recibo
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	// Continues from the text that still starts with the status. In the example, three
	    	// more drops leave "R1|", so the receipt is the third field after the status.
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	vlRecibo = Elrevia.Vcl.Units.SysUtils.Trim(
	    		Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1));

	    	// Captura a chave na linha seguinte
	    	vpaRetorno = vlTXT.ReadWideString();
	    	vlTXT.ReadLn();
	    	// The key is the second field of the next line: one drop, then the text up to the
	    	// following pipe.
	    	vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    	vlChave = Elrevia.Vcl.Units.SysUtils.Trim(
	    		Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1));

	    	// Fecha o arquivo de retorno
	    	Elrevia.Delphi.Units.System.CloseFile(vlTXT);

	    	// Se foi processada a NFe então
	    	if (vlStatus == "103")
	    	{
	    		// Instancia janela para consultar um lote de NFe
	    		untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao = new untNFeRetRecepcao.TfrmNFeRetRecepcao(Elrevia.Vcl.Units.Forms.Application);

	    		// Defini sem consulta para entrar no laço de repetição
	    		vlStatus = "105";

	    		// Enquanto o lote estiver sendo processado repita
	    		while (vlStatus == "105")
	    		{
	    			// Transmite para o webservice de retorno
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec = vlRecibo;
	    			// Two characters starting at position 21 of the key.
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec =
	    				Elrevia.Delphi.Units.System.Copy(vlChave, 21, 2);
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.NumeroCopiasRetRec =
	    				untEnviaNFe.Units.untEnviaNFe.NumeroCopiasEnv;
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.ImpressoraRetRec = 
	    				untEnviaNFe.Units.untEnviaNFe.ImpressoraEnv;
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.EnvioAutomatizadoRetRec = true;

	    			// Blocks until the return form finishes. The same instance is reused and only
	    			// hidden on each pass, then freed once after the loop.
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.ShowModal();

	    			// Oculta a janela
	    			untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Hide();

	    			// Abre o arquivo de retorno TXT gerado
	    			try
	    			{
		    			// Each poll reopens vlTXT on "<receipt>-pro-rec.txt"; the handle was
		    			// closed earlier so it can be rebound here.
		    			Elrevia.Delphi.Units.System.AssignFile(ref vlTXT, mConfig.PastaTXTRetorno + @"\" + vlRecibo + "-pro-rec.txt");
	    				Elrevia.Delphi.Units.System.Reset(vlTXT);
	    				vpaRetorno = vlTXT.ReadWideString();
	    				vlTXT.ReadLn();
			        }
			        catch(Exception CachedException)
			        {
		    			Ex = CachedException;

	    				if (mConfig.ExibirMensagens)
	    					MessageBox.Show("Erro ao tentar abrir o arquivo de retorno TXT com o seguinte erro:" + "\r\r" + Ex.Message, "Erro ao abrir arquivo de retorno TXT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

	    				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
			        }

					// Pula as 5 primeiras posições
	    			vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    			// Five drops in total, so the status is the sixth field of the poll reply. Any
	    			// value other than "105", including an empty one, ends the loop.
	    			vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    			vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    			vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    			vpaRetorno = Elrevia.Delphi.Units.System.Copy(vpaRetorno, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) + 1, vpaRetorno?.Length ?? 0);
	    			vlStatus = Elrevia.Vcl.Units.SysUtils.Trim(
	    				Elrevia.Delphi.Units.System.Copy(vpaRetorno, 1, Elrevia.Delphi.Units.System.Pos("|", vpaRetorno) - 1));

				    // Closed on each pass so the next pass can rebind it.
				    Elrevia.Delphi.Units.System.CloseFile(vlTXT);
	    		}

	    		// Finaliza a janela de consulta de recibo
	    		untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Free();
	    	}

	    	mConfig.Free();
	    	// Normal exit: only this form is closed (tfForm), unlike the tfAplicacao scope used on
	    	// read errors.
	    	untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		public TfrmEnviaNFe(System.ComponentModel.Component AOwner) : 
			base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmEnviaNFe(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}
		
		static TfrmEnviaNFe()
		{
			// Runs the untEnviaNFe unit's static constructor before any form instance exists, so
			// its shared fields are ready when FormCreate sets the flag.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untEnviaNFe.Units.untEnviaNFe).TypeHandle);
		}
		
		public TImage imgLogomarca;
		public TLabel lblConectando;
		public TLabel lblAguarde;
		public TPanel pnlSair;
		public TLabel Label3;
		public TImage Image2;
	}
}
