namespace untRotinas.Units
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;

	public sealed partial class untRotinas
	{
		/// <summary>
		/// The number in an XML value such as "1234.56" (the dot is read as the decimal separator in
		/// force). A missing, empty or unreadable value is 0.
		/// </summary>
		public static double ConverteStrToFloat(string Valor)
		{
			if (Valor == null || SysUtils.Trim(Valor) == "")
				return 0;
			return SysUtils.StrToFloatDef(SysUtils.StringReplace(SysUtils.Trim(Valor), ".", SysUtils.DecimalSeparator, TReplaceFlags.rfReplaceAll), 0);
		}

		/// <summary>
		/// VerificaCaracteres without its trim: the spaces around the text stay, so a text being typed
		/// keeps its last space.
		/// </summary>
		public static string VerificaCaracteresSemTrim(string Texto)
		{
			string Meio = SysUtils.Trim(Texto ?? "");
			if (Meio == "")
				return Texto ?? "";
			int Inicio = Texto.IndexOf(Meio, StringComparison.Ordinal);
			return Texto.Substring(0, Inicio) + untTrataStrings.Units.untTrataStrings.VerificaCaracteres(Meio) + Texto.Substring(Inicio + Meio.Length);
		}

		/// <summary>
		/// The authorized note (nfeProc) of the 44-digit key Chave, as the return of the batch query
		/// stored it: PastaXMLRemessa\YYYY\MM\DD\*-procNfe.xml, searched day by day from the first day
		/// of the key's emission month (digits 3-6, YYMM) up to today. Not found: an empty TNfeProc,
		/// whose protNFe is null.
		/// </summary>
		public static untClasseProcNFe.TNfeProc BuscaNFeProc(string Chave)
		{
			untClasseProcNFe.TNfeProc Result = new untClasseProcNFe.TNfeProc();
			DateTime Dia;
			if (Chave == null || Chave.Length < 6 || !DateTime.TryParseExact("20" + Chave.Substring(2, 4) + "01", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out Dia))
				return Result;
			untClasseConfig.TConfig Config = (untClasseConfig.TConfig)new untClasseConfig.TConfig().GerarObjeto();
			for (; Dia <= DateTime.Today; Dia = Dia.AddDays(1))
			{
				string Pasta = Config.PastaXMLRemessa + "\\" + Dia.ToString("yyyy") + "\\" + Dia.ToString("MM") + "\\" + Dia.ToString("dd");
				if (!SysUtils.DirectoryExists(Pasta))
					continue;
				foreach (string Arquivo in Directory.GetFiles(Pasta, "*-procNfe.xml"))
				{
					XmlDocument Xml = new XmlDocument();
					Xml.Load(Arquivo);
					untClasseProcNFe.TNfeProc Proc = (untClasseProcNFe.TNfeProc)new untClasseProcNFe.TNfeProc().GerarObjeto(Xml);
					if (Proc.protNFe != null && Proc.protNFe.infProt != null && Proc.protNFe.infProt.chNFe == Chave)
					{
						Config.Free();
						return Proc;
					}
				}
			}
			Config.Free();
			return Result;
		}
	}
}
