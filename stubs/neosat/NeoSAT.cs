// Stand-in for NeoSAT.dll, the maker's library of the SAT CF-e device, whose four calls the SAT forms
// import (ConsultarSAT, ConsultarStatusOperacional, EnviarDadosVenda, CancelarUltimaVenda). Neither the
// device nor its library can be had here. These are the bodies of the partial declarations in the four
// unit classes; each answers as a SAT in test mode (tpAmb 2) does, in the device's pipe-separated reply
// format: session|code|...; it checks the activation code, numbers each CF-e, completes the sale's XML
// with the device's part (key, ide, the emitter's registration, item values, totals, change, QR
// signature) and cancels only the last sale. The device's memory is the file NeoSAT.dat (the sequence,
// activation code and emitter registration) and NeoSAT-ultimo.xml (the last CF-e) in the folder
// NEOSAT_DIR names, or else beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace untSATConsultarSAT.Units
{
	public sealed partial class untSATConsultarSAT
	{
		internal static partial string ConsultarSAT()
		{
			return Stubs.NeoSAT.Device.Session() + "|08000|SAT em operação||";
		}
	}
}

namespace untSATConsultarStatusOperacional.Units
{
	public sealed partial class untSATConsultarStatusOperacional
	{
		internal static partial string ConsultarStatusOperacional(string CodigoAtivacao)
		{
			return Stubs.NeoSAT.Device.StatusOperacional(CodigoAtivacao);
		}
	}
}

namespace untSATEnviarDadosVenda.Units
{
	public sealed partial class untSATEnviarDadosVenda
	{
		internal static partial string EnviarDadosVenda(string CodigoAtivacao, string Dados)
		{
			return Stubs.NeoSAT.Device.EnviarDadosVenda(CodigoAtivacao, Dados);
		}
	}
}

namespace untSATCancelarUltimaVenda.Units
{
	public sealed partial class untSATCancelarUltimaVenda
	{
		internal static partial string CancelarUltimaVenda(string CodigoAtivacao, string Chave, string Dados)
		{
			return Stubs.NeoSAT.Device.CancelarUltimaVenda(CodigoAtivacao, Chave, Dados);
		}
	}
}

namespace Stubs.NeoSAT
{
	internal static class Device
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly Random Rnd = new Random();

		static string Folder
		{
			get { return Environment.GetEnvironmentVariable("NEOSAT_DIR") ?? AppDomain.CurrentDomain.BaseDirectory; }
		}

		static string StateFile { get { return Path.Combine(Folder, "NeoSAT.dat"); } }
		static string LastFile { get { return Path.Combine(Folder, "NeoSAT-ultimo.xml"); } }

		/// <summary>The device's memory: key=value lines, with the test-mode registration on first use.</summary>
		static Dictionary<string, string> Load()
		{
			var s = new Dictionary<string, string>
			{
				["numeroSerie"] = "900004019", ["codigoAtivacao"] = "12345678", ["cUF"] = "35", ["nCFe"] = "0",
				["ativacao"] = DateTime.Now.ToString("yyyyMMddHHmmss"), ["xNome"] = "CONTRIBUINTE DE TESTE DO SAT",
				["xFant"] = "LOJA DE TESTE", ["xLgr"] = "RUA DO TESTE", ["nro"] = "100", ["xCpl"] = "", ["xBairro"] = "CENTRO",
				["xMun"] = "SAO PAULO", ["CEP"] = "01001000", ["cRegTrib"] = "3", ["ultimaChave"] = "", ["ultimaEmissao"] = "",
				["cancelada"] = "0"
			};
			if (!File.Exists(StateFile))
				Save(s);
			else
				foreach (string line in File.ReadAllLines(StateFile))
				{
					int p = line.IndexOf('=');
					if (p > 0)
						s[line.Substring(0, p)] = line.Substring(p + 1);
				}
			return s;
		}

		static void Save(Dictionary<string, string> s)
		{
			File.WriteAllLines(StateFile, s.Select(kv => kv.Key + "=" + kv.Value));
		}

		public static string Session()
		{
			lock (Rnd) return Rnd.Next(100000, 999999).ToString();
		}

		static string Money(decimal v) { return v.ToString("0.00", Inv); }
		static decimal Num(XmlNode parent, string name)
		{
			XmlNode n = parent == null ? null : parent[name];
			return n == null || n.InnerText.Trim() == "" ? 0m : decimal.Parse(n.InnerText.Trim(), Inv);
		}

		public static string StatusOperacional(string CodigoAtivacao)
		{
			var s = Load();
			string session = Session();
			if (CodigoAtivacao != s["codigoAtivacao"])
				return session + "|10001|Código de ativação inválido||";
			DateTime ativ = DateTime.ParseExact(s["ativacao"], "yyyyMMddHHmmss", Inv);
			long used = (File.Exists(StateFile) ? new FileInfo(StateFile).Length : 0) + (File.Exists(LastFile) ? new FileInfo(LastFile).Length : 0);
			string key = s["ultimaChave"].Length > 3 ? s["ultimaChave"].Substring(3) : "";
			// The network, memory, firmware and layout fields are fixed in this stub, and the
			// memory used is only the size of its two files; a SAT device reports its own network,
			// storage and software state.
			return string.Join("|", session, "10000", "Resposta com Sucesso.", "", "", s["numeroSerie"], "DHCP", "127.0.0.1",
				"00:00:00:00:00:00", "255.0.0.0", "127.0.0.1", "127.0.0.1", "127.0.0.1", "CONECTADO", "ALTO", "4 GB", used + " bytes",
				DateTime.Now.ToString("yyyyMMddHHmmss"), "01.00.00", "00.07", key, key, key, s["ultimaEmissao"], s["ultimaEmissao"],
				ativ.ToString("yyyyMMdd"), ativ.AddYears(5).ToString("yyyyMMdd"), "0");
		}

		/// <summary>The 44-digit key: cUF, AAMM, CNPJ, model 59, serial, number, code, check digit (mod 11).</summary>
		static string Key(string cUF, DateTime when, string cnpj, string serie, int nCFe, string cNF)
		{
			string k = cUF + when.ToString("yyMM") + cnpj.PadLeft(14, '0') + "59" + serie + nCFe.ToString("000000") + cNF;
			int sum = 0, w = 2;
			for (int i = k.Length - 1; i >= 0; i--, w = w == 9 ? 2 : w + 1)
				sum += (k[i] - '0') * w;
			int dv = 11 - sum % 11;
			return k + (dv >= 10 ? 0 : dv);
		}

		static XmlElement Add(XmlElement parent, string name, string value, XmlNode before = null)
		{
			XmlElement e = parent.OwnerDocument.CreateElement(name);
			e.InnerText = value ?? "";
			if (before != null) parent.InsertBefore(e, before); else parent.AppendChild(e);
			return e;
		}

		static void Set(XmlElement parent, string name, string value, XmlNode before = null)
		{
			XmlElement e = parent[name];
			if (e != null) e.InnerText = value; else Add(parent, name, value, before);
		}

		static string Reply(string session, string code, string message, XmlDocument cfe, string key, string vCFe, string doc, string sig)
		{
			return string.Join("|", session, code, "0000", message, "", "", Convert.ToBase64String(Encoding.UTF8.GetBytes(cfe.OuterXml)),
				DateTime.Now.ToString("yyyyMMddHHmmss"), key, vCFe, doc, sig);
		}

		/// <summary>The device's part of the CF-e: ide, emitter, item values, totals and change.</summary>
		public static string EnviarDadosVenda(string CodigoAtivacao, string Dados)
		{
			var s = Load();
			string session = Session();
			if (CodigoAtivacao != s["codigoAtivacao"])
				return session + "|06001|1999|Código de ativação inválido||";
			var doc = new XmlDocument { XmlResolver = null };
			XmlElement inf;
			try
			{
				doc.LoadXml(Dados);
				inf = doc.DocumentElement["infCFe"];
				// Only the presence of infCFe, ide, emit, det and pgto is checked here; a SAT
				// device validates the whole sale against the CF-e schema, signAC included, before
				// it emits.
				if (inf == null || inf["ide"] == null || inf["emit"] == null || inf["det"] == null || inf["pgto"] == null)
					throw new XmlException("infCFe, ide, emit, det e pgto são obrigatórios");
			}
			catch (XmlException e)
			{
				return session + "|06010|1999|Erro de validação do conteúdo: " + e.Message + "||";
			}
			DateTime now = DateTime.Now;
			int nCFe = int.Parse(s["nCFe"]) % 999999 + 1;
			// The emitter's CNPJ is taken from the sale as sent and never compared with a
			// registered one; a SAT device is bound at activation to one taxpayer and refuses
			// sales for another.
			string cnpj = inf["emit"]["CNPJ"].InnerText, cNF;
			lock (Rnd) cNF = Rnd.Next(0, 999999).ToString("000000");
			string key = Key(s["cUF"], now, cnpj, s["numeroSerie"], nCFe, cNF);

			// items: vProd = qCom x vUnCom, vItem net of the item's discount and surcharge
			XmlElement[] det = inf.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "det").ToArray();
			decimal vProd = 0, vDesc = 0, vOutro = 0, vICMS = 0, vPIS = 0, vCOFINS = 0;
			var itemValues = new decimal[det.Length];
			for (int i = 0; i < det.Length; i++)
			{
				XmlElement prod = det[i]["prod"];
				decimal v = Math.Round(Num(prod, "qCom") * Num(prod, "vUnCom"), 2, MidpointRounding.AwayFromZero);
				Set(prod, "vProd", Money(v), prod["indRegra"]);
				itemValues[i] = v - Num(prod, "vDesc") + Num(prod, "vOutro");
				vProd += v; vDesc += Num(prod, "vDesc"); vOutro += Num(prod, "vOutro");
			}
			// a subtotal discount or surcharge is shared among the items by value, the last takes the rest
			XmlElement descAcr = inf["total"] == null ? null : inf["total"]["DescAcrEntr"];
			decimal vDescSubtot = Num(descAcr, "vDescSubtot"), vAcresSubtot = Num(descAcr, "vAcresSubtot");
			decimal sumItems = itemValues.Sum(), restDesc = vDescSubtot, restAcr = vAcresSubtot;
			for (int i = 0; i < det.Length; i++)
			{
				XmlElement prod = det[i]["prod"];
				decimal rd = i == det.Length - 1 ? restDesc : sumItems == 0 ? 0 : Math.Round(vDescSubtot * itemValues[i] / sumItems, 2);
				decimal ra = i == det.Length - 1 ? restAcr : sumItems == 0 ? 0 : Math.Round(vAcresSubtot * itemValues[i] / sumItems, 2);
				restDesc -= rd; restAcr -= ra;
				XmlNode after = prod["obsFiscoDet"];
				Set(prod, "vItem", Money(itemValues[i] - rd + ra), after);
				if (rd != 0) Set(prod, "vRatDesc", Money(rd), after);
				if (ra != 0) Set(prod, "vRatAcr", Money(ra), after);
				// taxes: each rate pX of a group gives vX over the group's base (vBC) or the item's value
				XmlElement imposto = det[i]["imposto"];
				if (imposto == null) continue;
				foreach (XmlElement g in imposto.SelectNodes("*/*").OfType<XmlElement>())
					foreach (XmlElement rate in g.ChildNodes.OfType<XmlElement>().Where(e => e.Name.StartsWith("p") && e.Name.Length > 1 && char.IsUpper(e.Name[1])).ToArray())
					{
						decimal tax = Math.Round((g["vBC"] != null ? Num(g, "vBC") : itemValues[i] - rd + ra) * Num(g, rate.Name) / (rate.Name == "pICMS" ? 100m : 1m), 2);
						Set(g, "v" + rate.Name.Substring(1), Money(tax));
						if (rate.Name == "pICMS") vICMS += tax;
						if (g.ParentNode.Name == "PIS") vPIS += tax;
						if (g.ParentNode.Name == "COFINS") vCOFINS += tax;
					}
			}
			decimal vCFe = vProd - vDesc + vOutro - vDescSubtot + vAcresSubtot;
			decimal vMP = inf["pgto"].ChildNodes.OfType<XmlElement>().Where(e => e.Name == "MP").Sum(e => Num(e, "vMP"));
			if (vMP < vCFe)
				return session + "|06010|1999|Erro de validação do conteúdo: meios de pagamento (" + Money(vMP) + ") menores que o total (" + Money(vCFe) + ")||";

			XmlElement total = inf["total"] ?? Add(inf, "total", "", inf["pgto"]);
			XmlElement icmsTot = doc.CreateElement("ICMSTot");
			total.PrependChild(icmsTot);
			foreach (var kv in new[] { ("vICMS", vICMS), ("vProd", vProd), ("vDesc", vDesc), ("vPIS", vPIS), ("vCOFINS", vCOFINS), ("vPISST", 0m), ("vCOFINSST", 0m), ("vOutro", vOutro) })
				Add(icmsTot, kv.Item1, Money(kv.Item2));
			Add(total, "vCFe", Money(vCFe), icmsTot.NextSibling);
			Set(inf["pgto"], "vTroco", Money(vMP - vCFe));

			XmlElement dest = inf["dest"];
			string docDest = dest == null ? "" : (dest["CNPJ"] ?? dest["CPF"])?.InnerText ?? "";
			// assinaturaQRCODE here is a plain, keyless SHA-256 hash of these fields, whereas a
			// SAT device signs them with its certificate's private key (RSA with SHA-256).
			string sig = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key + now.ToString("yyyyMMddHHmmss") + Money(vCFe) + docDest)));
			XmlElement oldIde = inf["ide"], ide = doc.CreateElement("ide");
			inf.ReplaceChild(ide, oldIde);
			foreach (var kv in new[] { ("cUF", s["cUF"]), ("cNF", cNF), ("mod", "59"), ("nserieSAT", s["numeroSerie"]), ("nCFe", nCFe.ToString("000000")),
				("dEmi", now.ToString("yyyyMMdd")), ("hEmi", now.ToString("HHmmss")), ("cDV", key.Substring(43)), ("tpAmb", "2"),
				("CNPJ", oldIde["CNPJ"]?.InnerText), ("signAC", oldIde["signAC"]?.InnerText), ("assinaturaQRCODE", sig), ("numeroCaixa", oldIde["numeroCaixa"]?.InnerText) })
				Add(ide, kv.Item1, kv.Item2);
			XmlElement oldEmit = inf["emit"], emit = doc.CreateElement("emit");
			inf.ReplaceChild(emit, oldEmit);
			Add(emit, "CNPJ", cnpj);
			Add(emit, "xNome", s["xNome"]);
			Add(emit, "xFant", s["xFant"]);
			XmlElement ender = Add(emit, "enderEmit", "");
			foreach (string f in new[] { "xLgr", "nro", "xCpl", "xBairro", "xMun", "CEP" })
				Add(ender, f, s[f]);
			foreach (string f in new[] { "IE", "IM" })
				Add(emit, f, oldEmit[f]?.InnerText);
			Add(emit, "cRegTrib", s["cRegTrib"]);
			foreach (string f in new[] { "cRegTribISSQN", "indRatISSQN" })
				if (oldEmit[f] != null) Add(emit, f, oldEmit[f].InnerText);
			inf.SetAttribute("Id", "CFe" + key);
			inf.SetAttribute("versao", "0.07");
			inf.SetAttribute("versaoSB", "010000");

			s["nCFe"] = nCFe.ToString();
			s["ultimaChave"] = "CFe" + key;
			s["ultimaEmissao"] = now.ToString("yyyyMMddHHmmss");
			s["cancelada"] = "0";
			// No Signature element is added to the CF-e and nothing is transmitted; a SAT device
			// signs the whole CF-e with its certificate and later sends it to the tax authority.
			Save(s);
			doc.Save(LastFile);
			return Reply(session, "06000", "Emitido com sucesso + conteúdo notas.", doc, "CFe" + key, Money(vCFe), docDest, sig);
		}

		/// <summary>Cancels the last sale only: the cancellation CF-e takes the next number and the sale's data.</summary>
		public static string CancelarUltimaVenda(string CodigoAtivacao, string Chave, string Dados)
		{
			var s = Load();
			string session = Session();
			if (CodigoAtivacao != s["codigoAtivacao"])
				return session + "|07001|1999|Código ativação inválido||";
			// A last sale of any age is accepted here, while a SAT device cancels the last CF-e
			// only within 30 minutes of its emission.
			if (s["ultimaChave"] == "" || Chave != s["ultimaChave"] || s["cancelada"] == "1" || !File.Exists(LastFile))
				return session + "|07002|1999|Cupom inválido - a chave não é a do último CF-e emitido||";
			var canc = new XmlDocument { XmlResolver = null };
			try
			{
				canc.LoadXml(Dados);
				if (canc.DocumentElement["infCFe"] == null || canc.DocumentElement["infCFe"].GetAttribute("chCanc") != Chave)
					throw new XmlException("chCanc difere da chave informada");
			}
			catch (XmlException e)
			{
				return session + "|07007|1999|Erro de validação do conteúdo: " + e.Message + "||";
			}
			var sale = new XmlDocument { XmlResolver = null };
			sale.Load(LastFile);
			XmlElement sInf = sale.DocumentElement["infCFe"], sIde = sInf["ide"];
			XmlElement cInf = canc.DocumentElement["infCFe"], cIdeIn = cInf["ide"];
			DateTime now = DateTime.Now;
			int nCFe = int.Parse(s["nCFe"]) % 999999 + 1;
			string cnpj = sInf["emit"]["CNPJ"].InnerText, cNF;
			lock (Rnd) cNF = Rnd.Next(0, 999999).ToString("000000");
			string key = Key(s["cUF"], now, cnpj, s["numeroSerie"], nCFe, cNF);
			XmlElement dest = sInf["dest"];
			string docDest = dest == null ? "" : (dest["CNPJ"] ?? dest["CPF"])?.InnerText ?? "";
			string vCFe = sInf["total"]["vCFe"].InnerText;
			string sig = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key + now.ToString("yyyyMMddHHmmss") + vCFe + docDest)));

			var result = new XmlDocument();
			XmlElement inf = (XmlElement)result.AppendChild(result.CreateElement("CFeCanc")).AppendChild(result.CreateElement("infCFe"));
			inf.SetAttribute("Id", "CFe" + key);
			inf.SetAttribute("chCanc", Chave);
			inf.SetAttribute("versao", "0.07");
			Add(inf, "dEmi", sIde["dEmi"].InnerText);
			Add(inf, "hEmi", sIde["hEmi"].InnerText);
			XmlElement ide = Add(inf, "ide", "");
			foreach (var kv in new[] { ("cUF", s["cUF"]), ("cNF", cNF), ("mod", "59"), ("nserieSAT", s["numeroSerie"]), ("nCFe", nCFe.ToString("000000")),
				("dEmi", now.ToString("yyyyMMdd")), ("hEmi", now.ToString("HHmmss")), ("cDV", key.Substring(43)), ("tpAmb", "2"),
				("CNPJ", cIdeIn?["CNPJ"]?.InnerText), ("signAC", cIdeIn?["signAC"]?.InnerText), ("assinaturaQRCODE", sig), ("numeroCaixa", cIdeIn?["numeroCaixa"]?.InnerText) })
				Add(ide, kv.Item1, kv.Item2);
			inf.AppendChild(result.ImportNode(sInf["emit"], true));
			if (docDest != "")
				Add(Add(inf, "dest", ""), dest["CNPJ"] != null ? "CNPJ" : "CPF", docDest);
			Add(Add(inf, "total", ""), "vCFe", vCFe);

			s["nCFe"] = nCFe.ToString();
			s["cancelada"] = "1";
			s["ultimaEmissao"] = now.ToString("yyyyMMddHHmmss");
			Save(s);
			return Reply(session, "07000", "Cupom cancelado com sucesso + conteúdo CF-e-SAT cancelado.", result, "CFe" + key, vCFe, docDest, sig);
		}
	}
}
