namespace untValidador
{
	using Elrevia.Vcl.Units;
	using V = global::untValidador.Units.untValidador;

	public partial class TfrmValidador
	{
		// The layout of the TXT remittance (the records TfrmImporta writes), field by field after the record
		// name: S string, N number, D date, I access key; then minimum and maximum size, and decimals.
		private static readonly System.Collections.Generic.Dictionary<string, string[]> Layout = new System.Collections.Generic.Dictionary<string, string[]>
		{
			{ "NOTA FISCAL", new[] { "N:qtd:1:3" } },
			{ "A", new[] { "N:versao:4:4:2", "S:Id:0:47" } },
			{ "B", new[] { "N:cUF:2:2", "S:cNF:8:8", "S:natOp:1:60", "N:mod:2:2", "N:serie:1:3", "N:nNF:1:9", "S:dhEmi:25:25", "S:dhSaiEnt:0:25", "D:dPrevEntrega", "N:tpNF:1:1", "N:idDest:1:1", "N:cMunFG:7:7", "N:cMunFGIBS:0:7", "N:tpImp:1:1", "N:tpEmis:1:1", "N:cDV:1:1", "N:tpAmb:1:1", "N:finNFe:1:1", "N:tpNFDebito:0:2", "N:tpNFCredito:0:2", "N:indFinal:1:1", "N:indPres:1:1", "N:indIntermed:0:1", "S:cIndOp:0:6", "N:procEmi:1:1", "S:verProc:1:20", "S:dhCont:0:25", "S:xJust:0:256" } },
			{ "BA02", new[] { "I:refNFe" } },
			{ "C", new[] { "S:xNome:2:60", "S:xFant:0:60", "S:IE:2:14", "S:IEST:0:14", "S:IM:0:15", "N:CNAE:0:7", "N:CRT:1:1", "S:ISUFEmit:0:9" } },
			{ "C02", new[] { "S:CNPJ:14:14" } },
			{ "C02A", new[] { "S:CPF:11:11" } },
			{ "C05", new[] { "S:xLgr:2:60", "S:nro:1:60", "S:xCpl:0:60", "S:xBairro:2:60", "N:cMun:7:7", "S:xMun:2:60", "S:UF:2:2", "N:CEP:0:8", "N:cPais:0:4", "S:xPais:0:60", "N:fone:0:14" } },
			{ "D", new[] { "S:CNPJ:14:14", "S:xOrgao:1:60", "S:matr:1:60", "S:xAgente:1:60", "N:fone:0:14", "S:UF:2:2", "S:nDAR:0:60", "D:dEmi", "N:vDAR:0:16:2", "S:repEmi:1:60", "D:dPag" } },
			{ "E", new[] { "S:xNome:0:60", "N:indIEDest:1:1", "S:IE:0:14", "N:ISUF:0:9", "S:IM:0:15", "S:email:0:60" } },
			{ "E02", new[] { "S:CNPJ:14:14" } },
			{ "E03", new[] { "S:CPF:11:11" } },
			{ "E05", new[] { "S:xLgr:2:60", "S:nro:1:60", "S:xCpl:0:60", "S:xBairro:2:60", "N:cMun:7:7", "S:xMun:2:60", "S:UF:2:2", "N:CEP:0:8", "N:cPais:0:4", "S:xPais:0:60", "N:fone:0:14" } },
			{ "H", new[] { "N:nItem:1:3", "S:infAdProd:0:500" } },
			{ "I", new[] { "S:cProd:1:60", "S:cEAN:0:14", "S:cBarra:0:30", "S:xProd:1:120", "S:NCM:2:8", "S:CEST:0:7", "S:indEscala:0:1", "S:CNPJFab:0:14", "S:cBenef:0:10", "S:tpCredPresIBSZFM:0:1", "S:EXTIPI:0:3", "N:CFOP:4:4", "S:uCom:1:6", "N:qCom:1:15:4", "N:vUnCom:1:21:4", "N:vProd:1:15:2", "S:cEANTrib:0:14", "S:cBarraTrib:0:30", "S:uTrib:1:6", "N:qTrib:1:15:4", "N:vUnTrib:1:21:4", "N:vFrete:0:15:2", "N:vSeg:0:15:2", "N:vDesc:0:15:2", "N:vOutro:0:15:2", "N:indTot:1:1" } },
			{ "M", new[] { "N:vTotTrib:0:15:2" } },
			{ "W02", new[] { "N:vBC:1:15:2", "N:vICMS:1:15:2" } },
			{ "X", new[] { "N:modFrete:1:1" } },
			{ "YA", new[] { "N:vTroco:0:15:2" } },
			{ "Z", new[] { "S:infAdFisco:0:2000", "S:infCpl:0:5000" } },
		};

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
				TestaGrupos(Registro, Campos);
				string[] Especificacao;
				if (Layout.TryGetValue(Registro, out Especificacao))
				{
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
			V.ExisteE = V.ExisteW = V.ExisteW02 = false;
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
			switch (Registro)
			{
				case "A": V.ExisteA = true; return;
				case "B": V.ExisteB = true; return;
				case "C": V.ExisteC = true; return;
				case "E": V.ExisteE = true; return;
				case "H":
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
