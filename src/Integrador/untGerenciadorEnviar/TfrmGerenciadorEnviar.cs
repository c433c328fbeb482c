/*
 * Sends batch text files from the configured remittance folder and tracks which ones have been
 * sent. The timer and the activation handler refill two list boxes from the remittance folder and
 * its Enviados subfolder. The send button passes each selected file through EnviaNFe, which opens
 * the reception and receipt-query forms and reads their reply files from the return folder. Files
 * whose reply does not pass are deselected, so only the still-selected ones are moved into
 * Enviados. Rejected notes collect in the shared ListaErros list, which is written to a text file
 * and opened in Notepad. Dragging items from the sent list back to the pending list moves their
 * files back.
 */
namespace untGerenciadorEnviar
{
  [Elrevia.Delphi.TUnitName("untGerenciadorEnviar")]
  public partial class TfrmGerenciadorEnviar : Elrevia.Vcl.TForm
  {
    public Elrevia.Vcl.TPanel Panel1;
    public Elrevia.Vcl.TPanel Panel2;
    public Elrevia.Vcl.TPanel pnlSair;
    public Elrevia.Vcl.TLabel Label3;
    public Elrevia.Vcl.TImage Image2;
    public Elrevia.Vcl.TLabel Label1;
    /// <summary>
    /// Pending files; the send handler works by item index and selection state, and EnviaNFe
    /// deselects items that must stay pending.
    /// </summary>
    public Elrevia.Vcl.TListBox lbArquivos;
    public Elrevia.Vcl.TListBox lbEnviados;
    public Elrevia.Vcl.TLabel Label2;
    public Elrevia.Vcl.TLabel Label4;
    public Elrevia.Vcl.TImage Image1;
    public Elrevia.Vcl.TLabel lblEnviando;
    public Elrevia.Vcl.TProgressBar pbEnviando;
    public Elrevia.Vcl.TListBox lbMensagem;
    /// <summary>
    /// Its interval is set in FormActivate, and EnviaNFe turns it off while a file is being sent.
    /// </summary>
    public Elrevia.Vcl.TTimer tmAtualizacao;
    public Elrevia.Vcl.TLabel lblAtualizacao;
    #region Source Code
    public void pnlSairClick(System.Object Sender)
    {
      this.Close();
    }
    
    public void pnlSairMouseEnter(System.Object Sender)
    {
      untRotinas.Units.untRotinas.MarcaBotao(Sender);
    }
    
    public void Panel1MouseEnter(System.Object Sender)
    {
      untRotinas.Units.untRotinas.DesmarcaBotao(this);
    }
    
    /// <summary>
    /// Runs on each activation, so both lists are reloaded whenever the form regains focus; a
    /// stored interval of 0 falls back to 30, giving a 30000 ms timer.
    /// </summary>
    public void FormActivate(System.Object Sender)
    {
      untClasseConfig.TConfig Config;
      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      if ((Config.GerenciadorTempoatualizacao == 0))
        Config.GerenciadorTempoatualizacao = 30;
      tmAtualizacao.Interval = ((int) (Config.GerenciadorTempoatualizacao * 1000));
      AtualizaPastas();
      Config.Free();
    }
    
    public void Image1Click(System.Object Sender)
    {
      int i;
      int Selecionados;
      int Enviando;
      string Arquivo;
      untClasseConfig.TConfig Config;
      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      // ListaErros has to exist before any EnviaNFe call because EnviaNFe adds rejected notes to
      // it; it is freed at the end of this handler.
      untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros = new Elrevia.Vcl.TStringList();
      lblEnviando.Visible = true;
      pbEnviando.Visible = true;
      // Calcula quantidade de itens selecionados
      Selecionados = 0;
      {
        int UPPERVALUE = (lbArquivos.Items.Count - 1);
        for (i = 0; i <= UPPERVALUE; i++)
        {
          if (lbArquivos.get_Selected(i))
            Selecionados++;
        }
      }
      // The bar maximum is the selection count taken before sending, so with 3 items selected the
      // caption runs from 1 de 3 to 3 de 3.
      pbEnviando.Max = Selecionados;
      lbMensagem.Clear();
      lbMensagem.Visible = true;
      Enviando = 0;
      {
        int UPPERVALUE = (lbArquivos.Items.Count - 1);
        for (i = 0; i <= UPPERVALUE; i++)
        {
          if (lbArquivos.get_Selected(i))
          {
            Enviando++;
            lblEnviando.Caption = "Enviando arquivo " + Elrevia.Vcl.Units.SysUtils.IntToStr(Enviando) + " de " + Elrevia.Vcl.Units.SysUtils.IntToStr(Selecionados);
            pbEnviando.Position = Enviando;
            // Repaints the caption and bar before the send, which blocks the UI until it returns.
            Refresh();
            // Each item is the list entry from position 21 onward plus a 22-character suffix (tab,
            // 10-character date, three spaces, 8 characters); for an entry of length 30 the item
            // has 10 + 22 = 32 characters, and copying 32 - 22 = 10 recovers the name.
            Arquivo = CopyStr(lbArquivos.Items.get_Strings(i), 1, (lbArquivos.Items.get_Strings(i).Length - 22));
            // EnviaNFe may deselect item i; the move loop below re-reads selection, so deselected
            // items stay pending.
            EnviaNFe(Arquivo, i);
            // The Enviados folder must exist before the move loop below calls MoveFile into it.
            if (!Elrevia.Vcl.Units.FileCtrl.DirectoryExists(Config.PastaTXTRemessa + "\\Enviados"))
              Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaTXTRemessa + "\\Enviados");
          }
        }
      }
      // Move arquivos
      {
        int UPPERVALUE = (lbArquivos.Items.Count - 1);
        // Only items still selected after every send are moved and copied into lbEnviados, and
        // DeleteSelected then removes exactly those from lbArquivos.
        for (i = 0; i <= UPPERVALUE; i++)
        {
          if (lbArquivos.get_Selected(i))
          {
            Arquivo = CopyStr(lbArquivos.Items.get_Strings(i), 1, (lbArquivos.Items.get_Strings(i).Length - 22));
            Elrevia.Vcl.Units.Windows.MoveFile((Config.PastaTXTRemessa + "\\" + Arquivo), Config.PastaTXTRemessa + "\\Enviados\\" + Arquivo);
            lbEnviados.Items.Add(lbArquivos.Items.get_Strings(i));
          }
        }
      }
      lbArquivos.DeleteSelected();
      AtualizaPastas();
      // Keeps the message list on screen for two seconds before it is hidden; the form does not
      // respond during the wait.
      Elrevia.Vcl.Units.SysUtils.Sleep(2000);
      lbMensagem.Visible = false;
      lblEnviando.Visible = false;
      pbEnviando.Visible = false;
      if ((untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros.Count > 0))
      {
        System.IO.StreamWriter arq_erros;
        // Passing false overwrites the error file from any earlier run.
        arq_erros = new System.IO.StreamWriter(Config.PastaTXTRetorno + "\\errostemp.txt", false, System.Text.Encoding.Default);
        arq_erros.WriteLine("NFes rejeitadas ou denegadas");
        arq_erros.WriteLine("----------------------------");
        arq_erros.WriteLine("");
        {
          int UPPERVALUE = (untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros.Count - 1);
          for (i = 0; i <= UPPERVALUE; i++)
            arq_erros.WriteLine(untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros.get_Strings(i));
        }
        arq_erros.Close();
        // The path is quoted so Notepad receives it as one argument even when it contains spaces.
        System.Diagnostics.Process.Start("notepad.exe", "\"" + Config.PastaTXTRetorno + "\\errostemp.txt\"");
      }
      untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros.Free();
    }
    
    public void lbEnviadosMouseDown(System.Object Sender, Elrevia.Vcl.TMouseButton Button, Elrevia.Vcl.TShiftState Shift, int X, int Y)
    {
      // Dragging starts only for the left button on lbEnviados; passing false delays the drag
      // until the pointer moves, so a plain click still selects items.
      if (((Button == Elrevia.Vcl.TMouseButton.mbLeft) && object.Equals(Sender, lbEnviados)))
        ((Elrevia.Vcl.TControl) (Sender as Elrevia.Vcl.TListBox)).BeginDrag(false, -1);
    }
    
    public void lbArquivosDragOver(System.Object Sender, System.Object Source, int X, int Y, Elrevia.Vcl.TDragState State, ref bool Accept)
    {
      // Only drags coming from lbEnviados are accepted here; other sources are refused.
      if (object.Equals(Source, lbEnviados))
        Accept = true;
    }
    
    public void lbArquivosDragDrop(System.Object Sender, System.Object Source, int X, int Y)
    {
      if (object.Equals(Source, lbEnviados))
        ((Elrevia.Vcl.TControl) (Sender as Elrevia.Vcl.TListBox)).EndDrag(true);
    }
    
    public void lbEnviadosEndDrag(System.Object Sender, System.Object Target, int X, int Y)
    {
      int i;
      untClasseConfig.TConfig Config;
      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      // A null Target means the drop was not accepted, and then no file is moved. Files are moved
      // before MoveSelection, while the selection still marks the dragged items.
      if ((Target != null))
      {
        {
          int UPPERVALUE = ((Sender as Elrevia.Vcl.TListBox).Items.Count - 1);
          for (i = 0; i <= UPPERVALUE; i++)
          {
            // Each selected item's file goes from Enviados back to the remittance folder, with the
            // name recovered by the same 22-character strip.
            if (((Sender as Elrevia.Vcl.TListBox).get_Selected(i)))
              // Move arquivos
              Elrevia.Vcl.Units.Windows.MoveFile((Config.PastaTXTRemessa + "\\Enviados\\" + CopyStr((Sender as Elrevia.Vcl.TListBox).Items.get_Strings(i), 1, (((Sender as Elrevia.Vcl.TListBox).Items.get_Strings(i).Length) - 22))), (Config.PastaTXTRemessa + "\\" + CopyStr((Sender as Elrevia.Vcl.TListBox).Items.get_Strings(i), 1, (((Sender as Elrevia.Vcl.TListBox).Items.get_Strings(i).Length) - 22))));
          }
        }
        (Sender as Elrevia.Vcl.TListBox).MoveSelection((Target as Elrevia.Vcl.TListBox));
        AtualizaPastas();
      }
      Config.Free();
    }
    
    public void tmAtualizacaoTimer(System.Object Sender)
    {
      AtualizaPastas();
    }
    
    /// <summary>
    /// Sends one batch file and checks its outcome. When the file should stay pending, it clears
    /// the selection of item ItemLista in lbArquivos, and it appends each rejected note to
    /// ListaErros. Image1Click uses that selection state to decide which files to move.
    /// </summary>
    internal bool EnviaNFe(string Arquivo, int ItemLista)
    {
      bool Result;
      untClasseConfig.TConfig Config;
      System.IO.StreamReader text;
      string s;
      Elrevia.Vcl.TStringList Linhas;
      Elrevia.Vcl.TStringList LinhasProtocolo = null;
      Result = false;
      // AtualizaPastas clears lbArquivos, which would drop the selection and invalidate ItemLista
      // in the middle of a batch, so the timer stays off until the end of this method.
      tmAtualizacao.Enabled = false;
      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      // The display flags are turned off and written with GeraXML, and the config is reloaded so
      // the forms below run without screens or messages; the flags are restored and written again
      // at the end.
      Config.ExibirTelas = false;
      Config.ExibirMensagens = false;
      Config.GeraXML();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      lbMensagem.Items.Add("Enviando arquivo de lote " + Arquivo);
      lbMensagem.Refresh();
      untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao = new untNFeRecepcao.TfrmNFeRecepcao(Elrevia.Vcl.Units.Forms.Application);
      untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec = Arquivo;
      untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao.Show();
      untNFeRecepcao.Units.untNFeRecepcao.frmNFeRecepcao.Free();
      Linhas = new Elrevia.Vcl.TStringList();
      // The reply is read from the return folder under the batch file's own name, right after the
      // reception form was shown and freed.
      text = new System.IO.StreamReader(Config.PastaTXTRetorno + "\\" + Arquivo, System.Text.Encoding.Default);
      s = text.ReadLine();
      Linhas = untRotinas.Units.untRotinas.Split(s, "|");
      lbMensagem.Items.Add((Linhas.get_Strings(3) + (" - " + Linhas.get_Strings(4))));
      lbMensagem.Items.Add("");
      lbMensagem.Refresh();
      // A single line is a batch that was not sent (the 999 line), so the item is deselected too.
      if (!text.EndOfStream)
      {
        // Only the value 103 leads to the receipt query, which uses field 6 as the receipt; any
        // other value deselects the item.
        if ((Linhas.get_Strings(3) == "103"))
        {
          lbMensagem.Items.Add(("Consultando protocolo " + Linhas.get_Strings(6)));
          lbMensagem.Refresh();
          untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao = new untNFeRetRecepcao.TfrmNFeRetRecepcao(Elrevia.Vcl.Units.Forms.Application);
          untNFeRetRecepcao.Units.untNFeRetRecepcao.ReciboRetRec = Linhas.get_Strings(6);
          untNFeRetRecepcao.Units.untNFeRetRecepcao.ModeloRetRec = "55";
          untVars.Units.untVars.bits = "";
          untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Show();
          untNFeRetRecepcao.Units.untNFeRetRecepcao.frmNFeRetRecepcao.Free();
          LinhasProtocolo = new Elrevia.Vcl.TStringList();
          text.Close();
          // The query reply file is named from the receipt plus -pro-rec.txt; its first line is a
          // header whose fields 5 and 6 are shown.
          text = new System.IO.StreamReader((Config.PastaTXTRetorno + ("\\" + Linhas.get_Strings(6) + "-pro-rec.txt")), System.Text.Encoding.Default);
          s = text.ReadLine();
          LinhasProtocolo = untRotinas.Units.untRotinas.Split(s, "|");
          lbMensagem.Items.Add((LinhasProtocolo.get_Strings(5) + (" - " + LinhasProtocolo.get_Strings(6))));
          lbMensagem.Items.Add("");
          lbMensagem.Refresh();
          while (!text.EndOfStream)
          {
            s = text.ReadLine();
            LinhasProtocolo.Clear();
            LinhasProtocolo = untRotinas.Units.untRotinas.Split(s, "|");
            // Each further line is one note. A value other than 100 in field 9 records fields 11,
            // 5, 9 and 10 and deselects the batch item, so a single rejected note keeps the whole
            // file out of Enviados.
            if ((LinhasProtocolo.get_Strings(9) != "100"))
            {
              untGerenciadorEnviar.Units.untGerenciadorEnviar.ListaErros.Add((LinhasProtocolo.get_Strings(11) + (" - " + (LinhasProtocolo.get_Strings(5) + (" - " + (LinhasProtocolo.get_Strings(9) + (" - " + LinhasProtocolo.get_Strings(10))))))));
              lbArquivos.set_Selected(ItemLista, false);
            }
          }
        }
        else
          lbArquivos.set_Selected(ItemLista, false);
      }
      else
        lbArquivos.set_Selected(ItemLista, false);
      text.Close();
      LinhasProtocolo?.Free();
      Linhas.Free();
      Config.ExibirTelas = true;
      Config.ExibirMensagens = true;
      Config.GeraXML();
      Config.Free();
      tmAtualizacao.Enabled = true;
      return Result;
    }
    
    /// <summary>
    /// Rebuilds both lists from the .txt files in the remittance folder and in Enviados, discarding
    /// any current selection. The caption shows Atualizando... while the listing runs.
    /// </summary>
    internal void AtualizaPastas()
    {
      Elrevia.Vcl.TStringList Arquivos;
      int i;
      untClasseConfig.TConfig Config;
      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig) Config.GerarObjeto();
      lblAtualizacao.Caption = ("Atualizando automaticamente a cada " + Elrevia.Vcl.Units.SysUtils.IntToStr(Config.GerenciadorTempoatualizacao) + " segundos. Atualizando...");
      Refresh();
      // Lista os arquivos na pasta TXTRemessa
      lbArquivos.Clear();
      Arquivos = new Elrevia.Vcl.TStringList();
      Arquivos = untRotinas.Units.untRotinas.GetFileList((Config.PastaTXTRemessa + "\\*.txt"));
      {
        int UPPERVALUE = (Arquivos.Count - 1);
        // The display reorders the entry into the name from position 21, a tab, then slices
        // 9–10/6–7/1–4, three spaces and positions 12–19; the send and drag handlers rely on this
        // fixed 22-character suffix.
        for (i = 0; i <= UPPERVALUE; i++)
          lbArquivos.Items.Add((CopyStr(Arquivos.get_Strings(i), 21, ((Arquivos.get_Strings(i).Length) - 20)) + ("\t" + (CopyStr(Arquivos.get_Strings(i), 9, 2) + ("/" + (CopyStr(Arquivos.get_Strings(i), 6, 2) + ("/" + (CopyStr(Arquivos.get_Strings(i), 1, 4) + ("   " + CopyStr(Arquivos.get_Strings(i), 12, 8))))))))));
      }
      Arquivos.Free();
      // Lista os arquivos na pasta TXTRemessa\Enviados
      lbEnviados.Clear();
      Arquivos = new Elrevia.Vcl.TStringList();
      Arquivos = untRotinas.Units.untRotinas.GetFileList((Config.PastaTXTRemessa + "\\Enviados\\*.txt"));
      {
        int UPPERVALUE = (Arquivos.Count - 1);
        for (i = 0; i <= UPPERVALUE; i++)
          lbEnviados.Items.Add((CopyStr(Arquivos.get_Strings(i), 21, ((Arquivos.get_Strings(i).Length) - 20)) + ("\t" + (CopyStr(Arquivos.get_Strings(i), 9, 2) + ("/" + (CopyStr(Arquivos.get_Strings(i), 6, 2) + ("/" + (CopyStr(Arquivos.get_Strings(i), 1, 4) + ("   " + CopyStr(Arquivos.get_Strings(i), 12, 8))))))))));
      }
      Arquivos.Free();
      Config.Free();
      lblAtualizacao.Caption = ("Atualizando automaticamente a cada " + Elrevia.Vcl.Units.SysUtils.IntToStr(Config.GerenciadorTempoatualizacao) + " segundos.");
      Refresh();
    }
    
    /// <summary>
    /// Follows 1-based copy semantics: a null S returns empty, Index below 1 becomes 1, and Count
    /// is clamped to the remaining text, so CopyStr("abcdef", 3, 10) gives "cdef" and
    /// CopyStr("abc", 5, 2) gives "".
    /// </summary>
    private static string CopyStr(string S, int Index, int Count)
    {
      if (S == null)
        return "";
      if (Index < 1)
        Index = 1;
      if ((Index > S.Length) || (Count <= 0))
        return "";
      if (Count > (S.Length - Index + 1))
        Count = S.Length - Index + 1;
      return S.Substring(Index - 1, Count);
    }
    
    public TfrmGerenciadorEnviar(System.ComponentModel.Component AOwner) : 
      base(AOwner)
    {
    }

    /// <summary>
    /// Forwards Dummy and CreateMode unchanged to the base form constructor.
    /// </summary>
    [Elrevia.Delphi.TIdentifier("CreateNew")]
    public TfrmGerenciadorEnviar(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
    {
    }
    #endregion
  }
}
