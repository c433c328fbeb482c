namespace untValidador
{
	using Elrevia.Vcl.Units;
	using V = global::untValidador.Units.untValidador;

	public partial class TfrmValidador
	{
		/// <summary>
		/// Checks the TXT remittance ArquivoVal (in PastaTXTRemessa) record by record with the TestaX routines, and
		/// writes the report of the faults found (numbered, one a line, each naming its record) to the file of the
		/// same name in PastaTXTRetorno; the form shows the record under check and the count at the end.
		/// </summary>
		internal void Executa()
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			if (!string.IsNullOrEmpty(Config.Logomarca))
			{
				this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			this.pnlArquivo.Caption = V.ArquivoVal;
			this.Refresh();

			V.ContaLinhas = 0;
			V.nItem = "";
			LimpaNota();
			string[] Linhas = System.IO.File.ReadAllLines(Config.PastaTXTRemessa + "\\" + V.ArquivoVal, System.Text.Encoding.Default);
			Elrevia.Delphi.Units.System.AssignFile(ref V.ArquivoValida, Config.PastaTXTRetorno + "\\" + V.ArquivoVal);
			Elrevia.Delphi.Units.System.Rewrite(V.ArquivoValida);

			foreach (string Linha in Linhas)
			{
				if (SysUtils.Trim(Linha) == "")
				{
					continue;
				}
				string[] Campos = Linha.Split('|');
				string Registro = SysUtils.Trim(Campos[0]).ToUpper();
				this.pnlFase.Caption = "Registro " + Registro;
				if (Registro == "NOTA FISCAL")
				{
					LimpaNota();
					V.ExisteNotaFiscal = true;
				}
				else if (!V.ExisteNotaFiscal)
				{
					this.SalvaMensagem("NOTA FISCAL", " - Registro inexistente. O arquivo deve começar com o registro NOTA FISCAL");
					V.ExisteNotaFiscal = true;
				}
				else if (Registro == "A" && V.ExisteA)
				{
					// The next note of the file.
					LimpaNota();
					V.ExisteNotaFiscal = true;
				}
				TestaGrupos(Registro, Campos);
				string[] Especificacao;
				if (!untLayoutTXT.Units.untLayoutTXT.Layout.TryGetValue(Registro, out Especificacao))
				{
					this.SalvaMensagem(Registro, " - Registro desconhecido: não existe no leiaute do arquivo TXT");
				}
				else
				{
					// Every field is closed by "|", so the fields are the pieces between the record name and the last "|".
					int Quantidade = Campos.Length - (SysUtils.Trim(Linha).EndsWith("|") ? 2 : 1);
					if (Quantidade != Especificacao.Length)
					{
						this.SalvaMensagem(Registro, " - Quantidade de campos (" + SysUtils.IntToStr(Quantidade) + ") difere da do leiaute (" + SysUtils.IntToStr(Especificacao.Length) + ")");
					}
					for (int i = 0; i < Especificacao.Length; i++)
					{
						string[] e = Especificacao[i].Split(':');
						string Valor = i + 1 < Campos.Length ? Campos[i + 1] : "";
						if (e[0] == "S")
						{
							this.TestaString(Registro, e[1], Valor, int.Parse(e[2]), int.Parse(e[3]));
						}
						else if (e[0] == "N")
						{
							this.TestaNumero(Registro, e[1], Valor, int.Parse(e[2]), int.Parse(e[3]), e.Length > 4 ? int.Parse(e[4]) : 0);
						}
						else if (e[0] == "D")
						{
							this.TestaData(Registro, e[1], Valor, SysUtils.Trim(Valor) != "");
						}
						else
						{
							this.TestaID(Registro, e[1], Valor);
						}
					}
				}
			}
			FimNota();
			if (V.ContaLinhas == 0)
			{
				V.ArquivoValida.WriteWideString("Arquivo validado sem erros", 0).WriteLn();
			}
			Elrevia.Delphi.Units.System.CloseFile(V.ArquivoValida);

			this.lblAguarde.Caption = "Validação concluída: " + SysUtils.IntToStr(V.ContaLinhas) + " erro(s)";
			this.Refresh();
			if (Config.ExibirMensagens)
			{
				Dialogs.ShowMessage(this.lblAguarde.Caption);
			}
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		// A new note: the records of the one before are checked for what they lack, then every flag starts again.
		private void LimpaNota()
		{
			if (V.ExisteNotaFiscal)
			{
				FimNota();
			}
			V.ExisteNotaFiscal = false;
			V.ExisteA = V.ExisteB = V.ExisteC = false;
			V.ExisteE = V.ExisteH = V.ExisteW = V.ExisteW02 = false;
			V.ExisteX = V.ExisteX03 = V.ExisteX26 = false;
			V.ExisteY = V.ExisteZ = false;
			LimpaItem();
		}

		private void LimpaItem()
		{
			V.ExisteM = V.ExisteN = V.ExisteO = false;
			V.ExisteO07 = V.ExisteQ = V.ExisteQ05 = false;
			V.ExisteR = V.ExisteS = V.ExisteS05 = false;
			V.ExisteT = false;
		}

		// The records every note holds.
		private void FimNota()
		{
			if (!V.ExisteNotaFiscal)
			{
				return;
			}
			V.nItem = "";
			string[] Obrigatorios = { "A", "B", "C", "W", "W02", "X" };
			bool[] Existe = { V.ExisteA, V.ExisteB, V.ExisteC, V.ExisteW, V.ExisteW02, V.ExisteX };
			for (int i = 0; i < Obrigatorios.Length; i++)
			{
				if (!Existe[i])
				{
					this.SalvaMensagem(Obrigatorios[i], " - Registro inexistente. Este registro é obrigatório");
				}
			}
		}

		// Marks the record as present and checks that the group it belongs to was opened before it.
		private void TestaGrupos(string Registro, string[] Campos)
		{
			// The item's records (I to V) come after the item's H record, as the send reads them.
			if (!V.ExisteH && Registro != "NOTA FISCAL" && string.CompareOrdinal(Registro, "H") > 0 && string.CompareOrdinal(Registro, "W") < 0)
			{
				this.SalvaMensagem(Registro, " - Registro de item antes do registro H");
			}
			switch (Registro)
			{
				case "A": V.ExisteA = true; return;
				case "B": V.ExisteB = true; return;
				case "C": V.ExisteC = true; return;
				case "E": V.ExisteE = true; return;
				case "H":
					V.ExisteH = true;
					LimpaItem();
					V.nItem = Campos.Length > 1 ? Campos[1] : "";
					return;
				case "M": V.ExisteM = true; return;
				case "N": V.ExisteN = true; return;
				case "O": V.ExisteO = true; return;
				case "O07": V.ExisteO07 = true; break;
				case "Q": V.ExisteQ = true; return;
				case "Q05": V.ExisteQ05 = true; break;
				case "R": V.ExisteR = true; return;
				case "S": V.ExisteS = true; return;
				case "S05": V.ExisteS05 = true; break;
				case "T": V.ExisteT = true; return;
				case "W": V.ExisteW = true; return;
				case "W02": V.ExisteW02 = true; return;
				case "X": V.ExisteX = true; return;
				case "X03": V.ExisteX03 = true; break;
				case "X26": V.ExisteX26 = true; break;
				case "Y": V.ExisteY = true; return;
				case "Z": V.ExisteZ = true; return;
			}
			if (Registro.Length < 2 || !char.IsDigit(Registro[1]))
			{
				return;
			}
			switch (Registro[0])
			{
				case 'N':
					this.TestaRegistroM();
					this.TestaRegistroN();
					break;
				case 'O':
					this.TestaRegistroM();
					this.TestaRegistroO();
					if (Registro == "O10" || Registro == "O11")
					{
						this.TestaRegistroO07();
					}
					break;
				case 'Q':
					this.TestaRegistroM();
					this.TestaRegistroQ();
					if (Registro == "Q07" || Registro == "Q10")
					{
						this.TestaRegistroQ05();
					}
					break;
				case 'R':
					this.TestaRegistroR();
					break;
				case 'S':
					this.TestaRegistroM();
					this.TestaRegistroS();
					if (Registro == "S07" || Registro == "S09")
					{
						this.TestaRegistroS05();
					}
					break;
				case 'T':
					this.TestaRegistroT();
					break;
				case 'X':
					this.TestaRegistroX();
					if (Registro == "X04" || Registro == "X05")
					{
						this.TestaRegistroX03();
					}
					if (Registro == "X33")
					{
						this.TestaRegistroX26();
					}
					break;
				case 'Y':
					this.TestaRegistroY();
					break;
				case 'Z':
					this.TestaRegistroZ();
					break;
			}
		}
	}
}
