/*
 * Converts one stored XML document, named by the shared ArquivoImpXML value, into a text file with
 * one pipe-delimited record per line. Executa first derives the output name when none is set, then
 * loads settings through TConfig.GerarObjeto and parses the XML into a TNfeProc object graph. It
 * then walks that graph in a fixed order: header and references, issuer, optional parties, each
 * item with its product and tax groups, totals, transport, billing, payment, additional data, and
 * finally the protocol line. Each record starts with a tag, separates fields with '|' and also
 * ends with '|'; an optional group writes no line when its object is null. Afterwards it closes
 * the writer, frees the parsed and configuration objects, and closes the form through Fechar.
 */
using System;
using System.Xml;
using Elrevia.Vcl;
using Elrevia.Delphi;
using untClasseConfig;
using untClasseProcNFe;
using untClasseEnviNFe;
using untClasseBase;
using untConsts;

namespace untImporta
{
	public partial class TfrmImporta : TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmImporta : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// Single shared instance. Being static readonly, it is created once when the class is
			/// first touched, and every caller that passes it along gets the same reference.
			/// </summary>
			public static readonly MetaTfrmImporta Instance = new MetaTfrmImporta();
			/// <summary>
			/// Hands TfrmImporta's runtime type handle to the base constructor, so this class
			/// reference names this particular form type rather than only its TForm ancestry.
			/// </summary>
			public MetaTfrmImporta() : base(typeof(TfrmImporta).TypeHandle) { }
		}
		/// <summary>
		/// Runs the whole conversion in one pass on the calling thread and ends by closing the
		/// form. It reads, and may set, the shared ArquivoImpTXT value, so that value must either
		/// be set by the caller or be derivable from ArquivoImpXML. No try/finally surrounds the
		/// body. An exception from loading, parsing or writing therefore leaves Executa before the
		/// writer is closed, before the objects are freed and before Fechar runs.
		/// </summary>
		internal void Executa()
		{
            // A name is derived only when none was given. A caller-supplied ArquivoImpTXT is used
            // as it stands, even if its base name differs from the XML's, and it stays in the
            // shared value after Executa returns.
            if (string.IsNullOrEmpty(untImporta.Units.untImporta.ArquivoImpTXT)) 
            {
                // Null is turned into an empty string here so the Length test below cannot throw.
                // The else branch further down concatenates the raw ArquivoImpXML instead, so a
                // null name there still gives just ".txt".
                string NomeXML = untImporta.Units.untImporta.ArquivoImpXML ?? "";
                // The Length >= 4 test keeps Substring from getting a negative start index on
                // short names. The last four characters are lowered before the compare, so the
                // match ignores case: "nota.XML" passes, while "nota.xmlx" and "a.xm" do not.
                if ((NomeXML.Length >= 4) && (Elrevia.Vcl.Units.SysUtils.LowerCase(NomeXML.Substring(NomeXML.Length - 4)) == ".xml")) 
                {
                    // Replaces the extension by dropping the last four characters and appending
                    // ".txt". For example, "nota.XML" has 8 characters, Substring(0, 4) keeps
                    // "nota", and the result is "nota.txt".
                    untImporta.Units.untImporta.ArquivoImpTXT = string.Concat(NomeXML.Substring(0, NomeXML.Length - 4), ".txt");
                } 
                else 
                {
                    // Names without an .xml ending keep their full text and gain the suffix:
                    // "nota" becomes "nota.txt", "a.xm" becomes "a.xm.txt", and an empty or null
                    // ArquivoImpXML becomes just ".txt".
                    untImporta.Units.untImporta.ArquivoImpTXT = string.Concat(untImporta.Units.untImporta.ArquivoImpXML, ".txt");
                }
            }

            // NFe is assigned twice. A fresh TNfeProc is created only so GerarObjeto can be called
            // on it. The object that call returns replaces it, and that returned object is the one
            // walked below and freed at the end.
            TNfeProc NFe;
            // The loop counters are shared by the whole method. i and n drive the outer arrays, j
            // and m the arrays nested in one item or volume, and k and p a third level such as DI
            // additions and fuel origins. Each for loop resets its own pair, so reusing a pair
            // after its loop has finished is harmless. Nesting two loops on the same pair would
            // overwrite the outer loop's position.
            int i, n, j, m, k, p;
            XmlDocument XML;
            // The writer stays open from its creation until the Close near the end. Every record
            // passes through it, so the order of statements below is the line order of the output
            // file.
            System.IO.StreamWriter Arquivo;
            TConfig Config = new TConfig();

            // The object returned by GerarObjeto replaces the freshly constructed TConfig. That
            // returned object supplies Logomarca, PastaXMLImportacao and PastaTXTImportacao, and
            // it is the one Config.Free releases at the end.
            Config = (TConfig)Config.GerarObjeto();

            NFe = new TNfeProc();

            // A null or empty Logomarca leaves the image as it is. A non-empty path goes to
            // LoadFromFile, so a bad logo path fails here, before the XML is read and before any
            // output file is created.
            if (!string.IsNullOrEmpty(Config.Logomarca))  {
                this.imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
            }

            // Shows which XML is being converted. The caption holds the bare file name, not the
            // folder-qualified path used to load it.
            this.pnlArquivo.Caption = untImporta.Units.untImporta.ArquivoImpXML;

            // Repaints the form now, so the logo and caption are on screen while the conversion
            // below runs on this same thread.
            Refresh();

            XML = new XmlDocument();
            // The full path is the configured import folder, a backslash and the file name. Load
            // parses the whole document into memory and throws on a missing file or malformed XML.
            // That ends Executa before the output file is opened, so a failed load leaves no
            // partial text file behind.
            XML.Load(string.Concat(Config.PastaXMLImportacao, "\\", untImporta.Units.untImporta.ArquivoImpXML));
            // GerarObjeto builds the typed object graph from the loaded XmlDocument, and every
            // record below reads from its result. The NFe and protNFe members, and infNFe inside
            // NFe, are dereferenced without null checks, so the input must carry all of them.
            NFe = (TNfeProc)NFe.GerarObjeto(XML);

            // The append argument is false, so an existing file of the same name in the text
            // folder is overwritten rather than extended. Encoding.Default is the system ANSI code
            // page on .NET Framework and UTF-8 on .NET Core and later, which decides how accented
            // text is stored.
            Arquivo = new System.IO.StreamWriter(string.Concat(Config.PastaTXTImportacao, "\\", untImporta.Units.untImporta.ArquivoImpTXT), false, System.Text.Encoding.Default);

            //***************************************************
            // NOTA FISCAL
            //***************************************************

            Arquivo.Write("NOTA FISCAL|1|");
            // Every record is written as a Write of the text followed by a bare WriteLine, which
            // appends the writer's NewLine string (Environment.NewLine by default, CRLF on
            // Windows). The pair produces exactly one line per record, and this pattern holds for
            // every tag below.
            Arquivo.WriteLine();

            // string.Concat with object arguments writes a null member as empty text. A missing
            // attribute therefore shows up as nothing between two pipes rather than as an error,
            // and the field count of the line stays the same. The same holds for every record
            // below.
            Arquivo.Write(string.Concat("A|", NFe.NFe.infNFe.versao, "|", NFe.NFe.infNFe.Id, "|"));
            Arquivo.WriteLine();
            // The format is positional: each value's place in the B line is fixed by the argument
            // order. Inserting, removing or reordering a member shifts every later field in the
            // line, and this applies to every record in the file.
            Arquivo.Write(string.Concat("B|", NFe.NFe.infNFe.ide.cUF, "|", NFe.NFe.infNFe.ide.cNF, "|", NFe.NFe.infNFe.ide.natOp, "|", NFe.NFe.infNFe.ide.modelo, "|", NFe.NFe.infNFe.ide.serie, "|", NFe.NFe.infNFe.ide.nNF, "|", NFe.NFe.infNFe.ide.dhEmi, "|", NFe.NFe.infNFe.ide.dhSaiEnt, "|", NFe.NFe.infNFe.ide.dPrevEntrega, "|", NFe.NFe.infNFe.ide.tpNF, "|", NFe.NFe.infNFe.ide.idDest, "|", NFe.NFe.infNFe.ide.cMunFG, "|", NFe.NFe.infNFe.ide.cMunFGIBS, "|", NFe.NFe.infNFe.ide.tpImp, "|", NFe.NFe.infNFe.ide.tpEmis, "|", NFe.NFe.infNFe.ide.cDV, "|", NFe.NFe.infNFe.ide.tpAmb, "|", NFe.NFe.infNFe.ide.finNFe, "|", NFe.NFe.infNFe.ide.tpNFDebito, "|", NFe.NFe.infNFe.ide.tpNFCredito, "|", NFe.NFe.infNFe.ide.indFinal, "|", NFe.NFe.infNFe.ide.indPres, "|", NFe.NFe.infNFe.ide.indIntermed, "|", NFe.NFe.infNFe.ide.cIndOp, "|", NFe.NFe.infNFe.ide.procEmi, "|", NFe.NFe.infNFe.ide.verProc, "|", NFe.NFe.infNFe.ide.dhCont, "|", NFe.NFe.infNFe.ide.xJust, "|"));
            Arquivo.WriteLine();
            // This loop idiom recurs throughout. n is the last index, computed as the length minus
            // one, or -1 when the array is null, so a null or empty array skips the body. With
            // three references, n = 2 and i runs over 0, 1 and 2.
            for (i = 0, n = (NFe.NFe.infNFe.ide.NFref != null ? NFe.NFe.infNFe.ide.NFref.Length : 0) - 1; i <= n; i++)
            {
                // Each reference holds one choice in Item, and the runtime type decides the
                // record. A plain string is written as BA02. An Item of any type not tested below,
                // or a null Item, produces no line at all for that position.
                if (NFe.NFe.infNFe.ide.NFref[i].Item is string)
                {
                    Arquivo.Write(string.Concat("BA02|", (string)NFe.NFe.infNFe.ide.NFref[i].Item, "|"));
                    Arquivo.WriteLine();
                }
                else if (NFe.NFe.infNFe.ide.NFref[i].Item is TNFeInfNFeIdeNFrefRefNF)
                {
                    // The cast is repeated for each field instead of being kept in a local. Every
                    // cast targets the same object, so all six BA03 fields come from one RefNF
                    // instance.
                    Arquivo.Write(string.Concat("BA03|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).cUF, "|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).AAMM, "|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).CNPJ, "|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).modelo, "|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).serie, "|", ((TNFeInfNFeIdeNFrefRefNF)NFe.NFe.infNFe.ide.NFref[i].Item).nNF, "|"));
                    Arquivo.WriteLine();
                }
                else if (NFe.NFe.infNFe.ide.NFref[i].Item is TNFeInfNFeIdeNFrefRefNFP)
                {
                    // A RefNFP always writes two lines: BA10 with its own fields, then one
                    // document line from the choice below. Both come before the next reference's
                    // line.
                    Arquivo.Write(string.Concat("BA10|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).cUF, "|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).AAMM, "|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).IE, "|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).modelo, "|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).serie, "|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).nNF, "|"));
                    Arquivo.WriteLine();
                    
                    // ItemElementName says which kind of document Item holds. CNPJ gives BA13, and
                    // every other value falls through to BA14, so BA14 is written for any kind
                    // that is not CNPJ.
                    if (((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).ItemElementName == TipoDocumento.tdCNPJ)
                    {
                        Arquivo.Write(string.Concat("BA13|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).Item, "|"));
                        Arquivo.WriteLine();
                    }
                    else
                    {
                        Arquivo.Write(string.Concat("BA14|", ((TNFeInfNFeIdeNFrefRefNFP)NFe.NFe.infNFe.ide.NFref[i].Item).Item, "|"));
                        Arquivo.WriteLine();
                    }
                }
                else if (NFe.NFe.infNFe.ide.NFref[i].Item is TNFeInfNFeIdeNFrefRefECF)
                {
                    // The ECF reference uses tag B20 and writes only modelo, nECF and nCOO, in the
                    // same position in the output as the other reference kinds.
                    Arquivo.Write(string.Concat("B20|", ((TNFeInfNFeIdeNFrefRefECF)NFe.NFe.infNFe.ide.NFref[i].Item).modelo, "|", ((TNFeInfNFeIdeNFrefRefECF)NFe.NFe.infNFe.ide.NFref[i].Item).nECF, "|", ((TNFeInfNFeIdeNFrefRefECF)NFe.NFe.infNFe.ide.NFref[i].Item).nCOO, "|"));
                    Arquivo.WriteLine();
                }
            }
            // Every gPagAntecipado element is written as it is stored, each on its own BC line.
            // These lines come after all NFref lines and before the issuer block.
            for (i = 0, n = (NFe.NFe.infNFe.ide.gPagAntecipado != null ? NFe.NFe.infNFe.ide.gPagAntecipado.Length : 0) - 1; i <= n; i++)
            {
                Arquivo.Write(string.Concat("BC|", NFe.NFe.infNFe.ide.gPagAntecipado[i], "|"));
                Arquivo.WriteLine();
            }

            //***************************************************
            // EMITENTE
            //***************************************************

            Arquivo.Write(string.Concat("C|", NFe.NFe.infNFe.emit.xNome, "|", NFe.NFe.infNFe.emit.xFant, "|", NFe.NFe.infNFe.emit.IE, "|", NFe.NFe.infNFe.emit.IEST, "|", NFe.NFe.infNFe.emit.IM, "|", NFe.NFe.infNFe.emit.CNAE, "|", NFe.NFe.infNFe.emit.CRT, "|", NFe.NFe.infNFe.emit.ISUFEmit, "|"));
            Arquivo.WriteLine();
            // emit is read without a null test, so the issuer group is required input; a document
            // without it throws NullReferenceException at the C line. The document choice has two
            // outcomes: CNPJ writes C02, and any other ItemElementName writes C02A.
            if (NFe.NFe.infNFe.emit.ItemElementName == TipoDocumento.tdCNPJ)
            {
                Arquivo.Write(string.Concat("C02|", NFe.NFe.infNFe.emit.Item, "|"));
                Arquivo.WriteLine();
            }
            else
            {
                Arquivo.Write(string.Concat("C02A|", NFe.NFe.infNFe.emit.Item, "|"));
                Arquivo.WriteLine();
            }
            // enderEmit is also read without a check, so the issuer address must be present. C05
            // always follows C02 or C02A within the issuer block.
            Arquivo.Write(string.Concat("C05|", NFe.NFe.infNFe.emit.enderEmit.xLgr, "|", NFe.NFe.infNFe.emit.enderEmit.nro, "|", NFe.NFe.infNFe.emit.enderEmit.xCpl, "|", NFe.NFe.infNFe.emit.enderEmit.xBairro, "|", NFe.NFe.infNFe.emit.enderEmit.cMun, "|", NFe.NFe.infNFe.emit.enderEmit.xMun, "|", NFe.NFe.infNFe.emit.enderEmit.UF, "|", NFe.NFe.infNFe.emit.enderEmit.CEP, "|", NFe.NFe.infNFe.emit.enderEmit.cPais, "|", NFe.NFe.infNFe.emit.enderEmit.xPais, "|", NFe.NFe.infNFe.emit.enderEmit.fone, "|"));
            Arquivo.WriteLine();

            //***************************************************
            // AVULSA
            //***************************************************

            if (NFe.NFe.infNFe.avulsa != null)
            {
                // dEmi and dPag are cast to TDateTime and written as whatever DateToStr produces,
                // not as the text stored in the XML. vDAR goes through RetornaValor with 2, and
                // every other avulsa field is written as stored.
                Arquivo.Write(string.Concat("D|", NFe.NFe.infNFe.avulsa.CNPJ, "|", NFe.NFe.infNFe.avulsa.xOrgao, "|", NFe.NFe.infNFe.avulsa.matr, "|", NFe.NFe.infNFe.avulsa.xAgente, "|", NFe.NFe.infNFe.avulsa.fone, "|", NFe.NFe.infNFe.avulsa.UF, "|", NFe.NFe.infNFe.avulsa.nDAR, "|", Elrevia.Vcl.Units.SysUtils.DateToStr((TDateTime)NFe.NFe.infNFe.avulsa.dEmi), "|", RetornaValor(NFe.NFe.infNFe.avulsa.vDAR, 2), "|", NFe.NFe.infNFe.avulsa.repEmi, "|", Elrevia.Vcl.Units.SysUtils.DateToStr((TDateTime)NFe.NFe.infNFe.avulsa.dPag), "|"));
                Arquivo.WriteLine();
            }

            //***************************************************
            // DESTINATARIO
            //***************************************************

            if (NFe.NFe.infNFe.dest != null)
            {
                // The recipient is optional. When dest is null, E, its document line and E05 are
                // all skipped, and the output goes straight on to the pickup-place test.
                Arquivo.Write(string.Concat("E|", NFe.NFe.infNFe.dest.xNome, "|", NFe.NFe.infNFe.dest.indIEDest, "|", NFe.NFe.infNFe.dest.IE, "|", NFe.NFe.infNFe.dest.ISUF, "|", NFe.NFe.infNFe.dest.IM, "|", NFe.NFe.infNFe.dest.email, "|"));
                Arquivo.WriteLine();
                // This choice has three outcomes, where the issuer's has two: CNPJ writes E02, CPF
                // writes E03, and every other ItemElementName writes E03A.
                if (NFe.NFe.infNFe.dest.ItemElementName == TipoDocumento.tdCNPJ)
                {
                    Arquivo.Write(string.Concat("E02|", NFe.NFe.infNFe.dest.Item, "|"));
                    Arquivo.WriteLine();
                }
                else if (NFe.NFe.infNFe.dest.ItemElementName == TipoDocumento.tdCPF)
                {
                    Arquivo.Write(string.Concat("E03|", NFe.NFe.infNFe.dest.Item, "|"));
                    Arquivo.WriteLine();
                }
                else
                {
                    Arquivo.Write(string.Concat("E03A|", NFe.NFe.infNFe.dest.Item, "|"));
                    Arquivo.WriteLine();
                }

                // The address is tested separately because a recipient may come without enderDest.
                // In that case only E and its document line are written for it.
                if (NFe.NFe.infNFe.dest.enderDest != null)
                {
                    Arquivo.Write(string.Concat("E05|", NFe.NFe.infNFe.dest.enderDest.xLgr, "|", NFe.NFe.infNFe.dest.enderDest.nro, "|", NFe.NFe.infNFe.dest.enderDest.xCpl, "|", NFe.NFe.infNFe.dest.enderDest.xBairro, "|", NFe.NFe.infNFe.dest.enderDest.cMun, "|", NFe.NFe.infNFe.dest.enderDest.xMun, "|", NFe.NFe.infNFe.dest.enderDest.UF, "|", NFe.NFe.infNFe.dest.enderDest.CEP, "|", NFe.NFe.infNFe.dest.enderDest.cPais, "|", NFe.NFe.infNFe.dest.enderDest.xPais, "|", NFe.NFe.infNFe.dest.enderDest.fone, "|"));
                    Arquivo.WriteLine();
                }
            }

            //***************************************************
            // LOCAL RETIRADA
            //***************************************************

            if (NFe.NFe.infNFe.retirada != null)
            {
                // The pickup place and the delivery place below share one layout. Name, address
                // parts, phone, email and IE go in a single line, followed by a document line
                // chosen by ItemElementName.
                Arquivo.Write(string.Concat("F|", NFe.NFe.infNFe.retirada.xNome, "|", NFe.NFe.infNFe.retirada.xLgr, "|", NFe.NFe.infNFe.retirada.nro, "|", NFe.NFe.infNFe.retirada.xCpl, "|", NFe.NFe.infNFe.retirada.xBairro, "|", NFe.NFe.infNFe.retirada.cMun, "|", NFe.NFe.infNFe.retirada.xMun, "|", NFe.NFe.infNFe.retirada.UF, "|", NFe.NFe.infNFe.retirada.CEP, "|", NFe.NFe.infNFe.retirada.cPais, "|", NFe.NFe.infNFe.retirada.xPais, "|", NFe.NFe.infNFe.retirada.fone, "|", NFe.NFe.infNFe.retirada.email, "|", NFe.NFe.infNFe.retirada.IE, "|"));
                Arquivo.WriteLine();
                // These classes expose the document as lowercase item, unlike emit and dest. CNPJ
                // gives F02, and any other kind gives F02A.
                if (NFe.NFe.infNFe.retirada.ItemElementName == TipoDocumento.tdCNPJ)
                {
                    Arquivo.Write(string.Concat("F02|", NFe.NFe.infNFe.retirada.item, "|"));
                    Arquivo.WriteLine();
                }
                else
                {
                    Arquivo.Write(string.Concat("F02A|", NFe.NFe.infNFe.retirada.item, "|"));
                    Arquivo.WriteLine();
                }
            }

            //***************************************************
            // LOCAL ENTREGA
            //***************************************************

            if (NFe.NFe.infNFe.entrega != null)
            {
                Arquivo.Write(string.Concat("G|", NFe.NFe.infNFe.entrega.xNome, "|", NFe.NFe.infNFe.entrega.xLgr, "|", NFe.NFe.infNFe.entrega.nro, "|", NFe.NFe.infNFe.entrega.xCpl, "|", NFe.NFe.infNFe.entrega.xBairro, "|", NFe.NFe.infNFe.entrega.cMun, "|", NFe.NFe.infNFe.entrega.xMun, "|", NFe.NFe.infNFe.entrega.UF, "|", NFe.NFe.infNFe.entrega.CEP, "|", NFe.NFe.infNFe.entrega.cPais, "|", NFe.NFe.infNFe.entrega.xPais, "|", NFe.NFe.infNFe.entrega.fone, "|", NFe.NFe.infNFe.entrega.email, "|", NFe.NFe.infNFe.entrega.IE, "|"));
                Arquivo.WriteLine();
                // Same choice as for the pickup place: CNPJ writes G02, and anything else writes
                // G02A.
                if (NFe.NFe.infNFe.entrega.ItemElementName == TipoDocumento.tdCNPJ)
                {
                    Arquivo.Write(string.Concat("G02|", NFe.NFe.infNFe.entrega.item, "|"));
                    Arquivo.WriteLine();
                }
                else
                {
                    Arquivo.Write(string.Concat("G02A|", NFe.NFe.infNFe.entrega.item, "|"));
                    Arquivo.WriteLine();
                }
            }

            //***************************************************
            // XML AUTORIZADO
            //***************************************************

            if (NFe.NFe.infNFe.autXML != null)
            {
                // One GA header is written whenever autXML is not null, even for an empty array;
                // in that case no GA02 or GA03 line follows it.
                Arquivo.Write("GA|");
                Arquivo.WriteLine();
            }

            // Writes one line per entry after the single header. The loop bound already covers a
            // null array, so this block writes nothing when autXML is absent.
            for (i = 0, n = (NFe.NFe.infNFe.autXML != null ? NFe.NFe.infNFe.autXML.Length : 0) - 1; i <= n; i++)
            {
                // CNPJ writes GA02, and any other document kind writes GA03, each carrying the
                // lowercase item value.
                if (NFe.NFe.infNFe.autXML[i].ItemElementName == TipoDocumento.tdCNPJ)
                {
                    Arquivo.Write(string.Concat("GA02|", NFe.NFe.infNFe.autXML[i].item, "|"));
                    Arquivo.WriteLine();
                }
                else
                {
                    Arquivo.Write(string.Concat("GA03|", NFe.NFe.infNFe.autXML[i].item, "|"));
                    Arquivo.WriteLine();
                }
            }

            //***************************************************
            // ITENS
            //***************************************************

            for (i = 0, n = (NFe.NFe.infNFe.det != null ? NFe.NFe.infNFe.det.Length : 0) - 1; i <= n; i++)
            {
                // Each item opens with H, carrying nItem and infAdProd. Every record down to VC
                // belongs to that item until the next H begins. A null or empty det array writes
                // no item records at all, and the output goes straight to the totals.
                Arquivo.Write(string.Concat("H|", NFe.NFe.infNFe.det[i].nItem, "|", NFe.NFe.infNFe.det[i].infAdProd, "|"));
                Arquivo.WriteLine();
                // RetornaValor takes a second argument that varies by field. It is 4 for qCom,
                // vUnCom, qTrib and vUnTrib, and 2 for vProd, vFrete, vSeg, vDesc and vOutro. All
                // other product fields are written as stored. prod is dereferenced without a
                // check, so every item must have one.
                Arquivo.Write(string.Concat("I|", NFe.NFe.infNFe.det[i].prod.cProd, "|", NFe.NFe.infNFe.det[i].prod.cEAN, "|", NFe.NFe.infNFe.det[i].prod.cBarra, "|", NFe.NFe.infNFe.det[i].prod.xProd, "|", NFe.NFe.infNFe.det[i].prod.NCM, "|", NFe.NFe.infNFe.det[i].prod.CEST, "|", NFe.NFe.infNFe.det[i].prod.indEscala, "|", NFe.NFe.infNFe.det[i].prod.CNPJFab, "|", NFe.NFe.infNFe.det[i].prod.cBenef, "|", NFe.NFe.infNFe.det[i].prod.tpCredPresIBSZFM, "|", NFe.NFe.infNFe.det[i].prod.EXTIPI, "|", NFe.NFe.infNFe.det[i].prod.CFOP, "|", NFe.NFe.infNFe.det[i].prod.uCom, "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.qCom, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vUnCom, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vProd, 2), "|", NFe.NFe.infNFe.det[i].prod.cEANTrib, "|", NFe.NFe.infNFe.det[i].prod.cBarraTrib, "|", NFe.NFe.infNFe.det[i].prod.uTrib, "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.qTrib, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vUnTrib, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vFrete, 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vSeg, 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vDesc, 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.vOutro, 2), "|", NFe.NFe.infNFe.det[i].prod.indTot, "|", NFe.NFe.infNFe.det[i].prod.indBemMovelUsado, "|", NFe.NFe.infNFe.det[i].prod.xPed, "|", NFe.NFe.infNFe.det[i].prod.nItemPed, "|", NFe.NFe.infNFe.det[i].prod.nFCI, "|"));
                Arquivo.WriteLine();

                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.NVE != null ? NFe.NFe.infNFe.det[i].prod.NVE.Length : 0) - 1; j <= m; j++)
                {
                    Arquivo.Write(string.Concat("I05A|", NFe.NFe.infNFe.det[i].prod.NVE[j], "|"));
                    Arquivo.WriteLine();
                }
                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.gCred != null ? NFe.NFe.infNFe.det[i].prod.gCred.Length : 0) - 1; j <= m; j++)
                {
                    // pCredPresumido and vCredPresumido are written as stored, without
                    // RetornaValor, unlike most amounts in this item.
                    Arquivo.Write(string.Concat("I05G|", NFe.NFe.infNFe.det[i].prod.gCred[j].cCredPresumido, "|", NFe.NFe.infNFe.det[i].prod.gCred[j].pCredPresumido, "|", NFe.NFe.infNFe.det[i].prod.gCred[j].vCredPresumido, "|"));
                    Arquivo.WriteLine();
                }
                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.DI != null ? NFe.NFe.infNFe.det[i].prod.DI.Length : 0) - 1; j <= m; j++)
                {
                    // Both DI dates, dDI and dDesemb, are cast to TDateTime and formatted by
                    // DateToStr. vAFRMM and the other fields are written as stored.
                    Arquivo.Write(string.Concat("I18|", NFe.NFe.infNFe.det[i].prod.DI[j].nDI, "|", Elrevia.Vcl.Units.SysUtils.DateToStr((TDateTime)NFe.NFe.infNFe.det[i].prod.DI[j].dDI), "|", NFe.NFe.infNFe.det[i].prod.DI[j].xLocDesemb, "|", NFe.NFe.infNFe.det[i].prod.DI[j].UFDesemb, "|", Elrevia.Vcl.Units.SysUtils.DateToStr((TDateTime)NFe.NFe.infNFe.det[i].prod.DI[j].dDesemb), "|", NFe.NFe.infNFe.det[i].prod.DI[j].tpViaTransp, "|", NFe.NFe.infNFe.det[i].prod.DI[j].vAFRMM, "|", NFe.NFe.infNFe.det[i].prod.DI[j].tpIntermedio, "|", NFe.NFe.infNFe.det[i].prod.DI[j].UFTerceiro, "|", NFe.NFe.infNFe.det[i].prod.DI[j].cExportador, "|"));
                    Arquivo.WriteLine();
                    // CNPJ gives I23D, and every other ItemElementName gives I23D1. This line sits
                    // after I18 and before the additions of the same declaration.
                    if (NFe.NFe.infNFe.det[i].prod.DI[j].ItemElementName == TipoDocumento.tdCNPJ)
                    {
                        Arquivo.Write(string.Concat("I23D|", NFe.NFe.infNFe.det[i].prod.DI[j].item, "|"));
                        Arquivo.WriteLine();
                    }
                    else
                    {
                        Arquivo.Write(string.Concat("I23D1|", NFe.NFe.infNFe.det[i].prod.DI[j].item, "|"));
                        Arquivo.WriteLine();
                    }
                    // This third-level loop over the additions of declaration j uses k and p, so
                    // the j loop over declarations keeps its place. Each addition's vDescDI goes
                    // through RetornaValor with 2.
                    for (k = 0, p = (NFe.NFe.infNFe.det[i].prod.DI[j].adi != null ? NFe.NFe.infNFe.det[i].prod.DI[j].adi.Length : 0) - 1; k <= p; k++)
                    {
                        Arquivo.Write(string.Concat("I25|", NFe.NFe.infNFe.det[i].prod.DI[j].adi[k].nAdicao, "|", NFe.NFe.infNFe.det[i].prod.DI[j].adi[k].nSeqAdic, "|", NFe.NFe.infNFe.det[i].prod.DI[j].adi[k].cFabricante, "|", RetornaValor(NFe.NFe.infNFe.det[i].prod.DI[j].adi[k].vDescDI, 2), "|", NFe.NFe.infNFe.det[i].prod.DI[j].adi[k].nDraw, "|"));
                        Arquivo.WriteLine();
                    }
                }
                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.detExport != null ? NFe.NFe.infNFe.det[i].prod.detExport.Length : 0) - 1; j <= m; j++)
                {
                    // Each export detail writes I50, then one I52 right after it only when
                    // exportInd is present. The I52 fields, including qExport, are written as
                    // stored.
                    Arquivo.Write(string.Concat("I50|", NFe.NFe.infNFe.det[i].prod.detExport[j].nDraw, "|"));
                    Arquivo.WriteLine();
                    if (NFe.NFe.infNFe.det[i].prod.detExport[j].exportInd != null)
                    {
                        Arquivo.Write(string.Concat("I52|", NFe.NFe.infNFe.det[i].prod.detExport[j].exportInd.nRE, "|", NFe.NFe.infNFe.det[i].prod.detExport[j].exportInd.chNFe, "|", NFe.NFe.infNFe.det[i].prod.detExport[j].exportInd.qExport, "|"));
                        Arquivo.WriteLine();
                    }
                }
                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.rastro != null ? NFe.NFe.infNFe.det[i].prod.rastro.Length : 0) - 1; j <= m; j++)
                {
                    // Each rastro entry becomes one I80 line. dFab and dVal are written as stored,
                    // not through DateToStr the way the DI dates are.
                    Arquivo.Write(string.Concat("I80|", NFe.NFe.infNFe.det[i].prod.rastro[j].nLote, "|", NFe.NFe.infNFe.det[i].prod.rastro[j].qLote, "|", NFe.NFe.infNFe.det[i].prod.rastro[j].dFab, "|", NFe.NFe.infNFe.det[i].prod.rastro[j].dVal, "|", NFe.NFe.infNFe.det[i].prod.rastro[j].cAgreg, "|"));
                    Arquivo.WriteLine();
                }
                for (j = 0, m = (NFe.NFe.infNFe.det[i].prod.Items != null ? NFe.NFe.infNFe.det[i].prod.Items.Length : 0) - 1; j <= m; j++)
                {
                    // Items holds the specific-product choices, distinguished by runtime type:
                    // TNFeInfNFeDetProdVeicProd writes JA, Med writes K, Arma writes L, and Comb
                    // writes LA with its child lines. Otherwise the element is treated as a string
                    // and written as LB.
                    if (NFe.NFe.infNFe.det[i].prod.Items[j] is TNFeInfNFeDetProdVeicProd)
                    {
                        // Every JA field is written as stored. None passes through RetornaValor,
                        // so weights and power appear exactly as the parsed object holds them.
                        Arquivo.Write(string.Concat("JA|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).tpOp, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).chassi, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).cCor, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).xCor, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).pot, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).cilin, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).pesoL, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).pesoB, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).nSerie, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).tpComb, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).nMotor, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).CMT, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).dist, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).anoMod, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).anoFab, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).tpPint, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).tpVeic, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).espVeic, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).VIN, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).condVeic, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).cMod, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).cCorDENATRAN, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).lota, "|", ((TNFeInfNFeDetProdVeicProd)NFe.NFe.infNFe.det[i].prod.Items[j]).tpRest, "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].prod.Items[j] is TNFeInfNFeDetProdMed)
                    {
                        // vPMC is the only K field routed through RetornaValor, with 2.
                        Arquivo.Write(string.Concat("K|", ((TNFeInfNFeDetProdMed)NFe.NFe.infNFe.det[i].prod.Items[j]).cProdANVISA, "|", ((TNFeInfNFeDetProdMed)NFe.NFe.infNFe.det[i].prod.Items[j]).xMotivoIsencao, "|", RetornaValor(((TNFeInfNFeDetProdMed)NFe.NFe.infNFe.det[i].prod.Items[j]).vPMC, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].prod.Items[j] is TNFeInfNFeDetProdArma)
                    {
                        Arquivo.Write(string.Concat("L|", ((TNFeInfNFeDetProdArma)NFe.NFe.infNFe.det[i].prod.Items[j]).tpArma, "|", ((TNFeInfNFeDetProdArma)NFe.NFe.infNFe.det[i].prod.Items[j]).nSerie, "|", ((TNFeInfNFeDetProdArma)NFe.NFe.infNFe.det[i].prod.Items[j]).nCano, "|", ((TNFeInfNFeDetProdArma)NFe.NFe.infNFe.det[i].prod.Items[j]).descr, "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].prod.Items[j] is TNFeInfNFeDetProdComb)
                    {
                        // Among the LA fields, only qTemp goes through RetornaValor, with 4; the
                        // percentages, vPart and CODIF are written as stored. The CIDE, encerrante
                        // and origComb lines follow LA in that order.
                        Arquivo.Write(string.Concat("LA|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).cProdANP, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).descANP, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).pGLP, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).pGNn, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).pGNi, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).vPart, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).CODIF, "|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).qTemp, 4), "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).UFCons, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).pBio, "|"));
                        Arquivo.WriteLine();
                        if (((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).CIDE != null)
                        {
                            // CIDE uses 4 for qBCProd and vAliqProd and 2 for vCIDE.
                            Arquivo.Write(string.Concat("LA07|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).CIDE.qBCProd, 4), "|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).CIDE.vAliqProd, 4), "|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).CIDE.vCIDE, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        if (((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante != null)
                        {
                            // vEncIni and vEncFin use 3, unlike the 2 and 4 used for the other
                            // fields in this item. nBico, nBomba and nTanque are written as
                            // stored.
                            Arquivo.Write(string.Concat("LA11|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante.nBico, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante.nBomba, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante.nTanque, "|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante.vEncIni, 3), "|", RetornaValor(((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).encerrante.vEncFin, 3), "|"));
                            Arquivo.WriteLine();
                        }
                        // The loop bound yields -1 for a null origComb, so the body runs only for
                        // a non-null array. Each origin becomes one LA18 line with its fields as
                        // stored.
                        for (k = 0, p = (((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb != null ? ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb.Length : 0) - 1; k <= p; k++)
                        {
                            if (((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb != null)
                            {
                                Arquivo.Write(string.Concat("LA18|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb[k].indImport, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb[k].cUFOrig, "|", ((TNFeInfNFeDetProdComb)NFe.NFe.infNFe.det[i].prod.Items[j]).origComb[k].pOrig, "|"));
                                Arquivo.WriteLine();
                            }
                        }
                    }
                    else if ((string)NFe.NFe.infNFe.det[i].prod.Items[j] != null)
                    {
                        Arquivo.Write(string.Concat("LB|", (string)NFe.NFe.infNFe.det[i].prod.Items[j], "|"));
                        Arquivo.WriteLine();
                    }
                }

                // M opens the item's tax block, with vTotTrib written as stored. imposto is
                // dereferenced without a check, so every item must carry it.
                Arquivo.Write(string.Concat("M|", NFe.NFe.infNFe.det[i].imposto.vTotTrib, "|"));
                Arquivo.WriteLine();

                // imposto.Items mixes several tax groups, and each element is handled by its
                // runtime type. An element of any type not tested below writes nothing.
                for (j = 0, m = (NFe.NFe.infNFe.det[i].imposto.Items != null ? NFe.NFe.infNFe.det[i].imposto.Items.Length : 0) - 1; j <= m; j++)
                {
                    // Each ICMS variant writes its own N header before its detail line, so one
                    // ICMS group gives exactly one N. An ICMS Item of a type not listed writes
                    // neither N nor a detail line.
                    if (NFe.NFe.infNFe.det[i].imposto.Items[j] is TNFeInfNFeDetImpostoICMS)
                    { // ICMS
                        if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS00)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N02 writes orig, CST and modBC as stored, then vBC, pICMS, vICMS,
                            // pFCP and vFCP through RetornaValor with 2.
                            Arquivo.Write(string.Concat("N02|", ((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS00)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS02)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // qBCMono uses 4, while adRemICMS and vICMSMono use 2. The same split
                            // appears in N03A, N07A and N08A.
                            Arquivo.Write(string.Concat("N02A|", ((TNFeInfNFeDetImpostoICMSICMS02)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS02)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS02)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).qBCMono, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS02)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).adRemICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS02)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMono, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS10)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N03 carries the own and the ST parts in one line. modBC, modBCST and
                            // motDesICMSST are written as stored, and every amount and percentage
                            // goes through RetornaValor with 2.
                            Arquivo.Write(string.Concat("N03|", ((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS10)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMSST, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS15)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // The retained fields mirror the first three: qBCMonoReten uses 4,
                            // while adRemICMSReten and vICMSMonoReten use 2. pRedAdRem uses 2, and
                            // motRedAdRem is written as stored.
                            Arquivo.Write(string.Concat("N03A|", ((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).qBCMono, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).adRemICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMono, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).qBCMonoReten, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).adRemICMSReten, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMonoReten, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedAdRem, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS15)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motRedAdRem, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS20)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N04 writes pRedBC before vBC, while N10 further down writes vBC
                            // before pRedBC. Each tag keeps its own field order, so positions must
                            // not be aligned across tags.
                            Arquivo.Write(string.Concat("N04|", ((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMS, "|", ((TNFeInfNFeDetImpostoICMSICMS20)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).indDeduzDeson, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS30)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N05 has no own-operation base fields, only modBCST and the ST
                            // values, followed by vICMSDeson, motDesICMS and indDeduzDeson.
                            Arquivo.Write(string.Concat("N05|", ((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMS, "|", ((TNFeInfNFeDetImpostoICMSICMS30)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).indDeduzDeson, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS40)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // Every N06 field, including vICMSDeson, is written as stored; none
                            // goes through RetornaValor.
                            Arquivo.Write(string.Concat("N06|", ((TNFeInfNFeDetImpostoICMSICMS40)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS40)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS40)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDeson, "|", ((TNFeInfNFeDetImpostoICMSICMS40)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMS, "|", ((TNFeInfNFeDetImpostoICMSICMS40)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).indDeduzDeson, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS51)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // cBenefRBC sits between pRedBC and vBC and is written as stored. All
                            // the deferral, FCP and effective amounts use 2.
                            Arquivo.Write(string.Concat("N07|", ((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).cBenefRBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSOp, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS51)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPEfet, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS53)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N07A uses 4 for qBCMono and 2 for adRemICMS, vICMSMonoOp, pDif,
                            // vICMSMonoDif and vICMSMono.
                            Arquivo.Write(string.Concat("N07A|", ((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).qBCMono, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).adRemICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMonoOp, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMonoDif, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS53)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMono, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS60)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N08 writes the retained ST values and then the four effective ones,
                            // all through RetornaValor with 2.
                            Arquivo.Write(string.Concat("N08|", ((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSubstituto, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS60)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSEfet, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS61)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N08A holds only the retained monophase trio: qBCMonoRet uses 4,
                            // while adRemICMSRet and vICMSMonoRet use 2.
                            Arquivo.Write(string.Concat("N08A|", ((TNFeInfNFeDetImpostoICMSICMS61)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS61)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS61)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).qBCMonoRet, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS61)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).adRemICMSRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS61)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSMonoRet, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS70)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N09 is the longest ICMS line, with own, FCP, ST and desoneration
                            // parts. modBC, modBCST, motDesICMS, motDesICMSST and indDeduzDeson
                            // are written as stored between the valued fields.
                            Arquivo.Write(string.Concat("N09|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMS, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMSST, "|", ((TNFeInfNFeDetImpostoICMSICMS70)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).indDeduzDeson, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMS90)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10 writes vBC before pRedBC, the reverse of N04 and N09. Its tail
                            // of vICMSSTDeson, motDesICMSST and indDeduzDeson matches N09.
                            Arquivo.Write(string.Concat("N10|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCP, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCP, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMS, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTDeson, 2), "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).motDesICMSST, "|", ((TNFeInfNFeDetImpostoICMSICMS90)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).indDeduzDeson, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSPart)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10a ends with pBCOp through RetornaValor with 2 and UFST as stored.
                            Arquivo.Write(string.Concat("N10a|", ((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", ((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", ((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pBCOp, 2), "|", ((TNFeInfNFeDetImpostoICMSICMSPart)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).UFST, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSST)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10b adds vBCSTDest and vICMSSTDest after the retained values, then
                            // the four effective fields, all with 2.
                            Arquivo.Write(string.Concat("N10b|", ((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSubstituto, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCSTDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSST)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSEfet, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN101)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // From here on the variants read CSOSN in place of CST. N10c carries
                            // only pCredSN and vCredICMSSN besides orig and CSOSN.
                            Arquivo.Write(string.Concat("N10c|", ((TNFeInfNFeDetImpostoICMSICMSSN101)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN101)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN101)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pCredSN, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN101)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vCredICMSSN, 2), "|"));
                            Arquivo.WriteLine();
                        }  
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN102)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10d has no amounts at all, only orig and CSOSN.
                            Arquivo.Write(string.Concat("N10d|", ((TNFeInfNFeDetImpostoICMSICMSSN102)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN102)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN201)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10e and N10f share the ST part. N10e adds pCredSN and vCredICMSSN
                            // at the end, and N10f stops after vFCPST.
                            Arquivo.Write(string.Concat("N10e|", ((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|", ((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pCredSN, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN201)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vCredICMSSN, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN202)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            Arquivo.Write(string.Concat("N10f|", ((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|", ((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN202)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN500)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // In N10g, pST is written as stored, while N08 and N10b pass their pST
                            // through RetornaValor with 2.
                            Arquivo.Write(string.Concat("N10g|", ((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCSTRet, 2), "|", ((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSubstituto, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPSTRet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSEfet, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN500)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSEfet, 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else if (((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TNFeInfNFeDetImpostoICMSICMSSN900)
                        {
                            Arquivo.Write("N|");
                            Arquivo.WriteLine();
                            // N10h combines own, ST and credit fields and ends with pCredSN and
                            // vCredICMSSN, all amounts with 2.
                            Arquivo.Write(string.Concat("N10h|", ((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).orig, "|", ((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CSOSN, "|", ((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBC, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMS, 2), "|", ((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).modBCST, "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pMVAST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pRedBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vICMSST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vBCFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vFCPST, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).pCredSN, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSICMSSN900)((TNFeInfNFeDetImpostoICMS)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vCredICMSSN, 2), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.Items[j] is TNFeInfNFeDetImpostoICMSUFDest)
                    {
                        // NA has no separate header line, and all nine of its fields use 2.
                        Arquivo.Write(string.Concat("NA|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).vBCUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).vBCFCPUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).pFCPUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).pICMSUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).pICMSInter, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).pICMSInterPart, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).vFCPUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).vICMSUFDest, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoICMSUFDest)NFe.NFe.infNFe.det[i].imposto.Items[j]).vICMSUFRemet, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.Items[j] is TIpi)
                    {
                        // O writes the IPI header fields as stored. The O07 or O08 line that
                        // follows depends on the type of Item; an Item of neither type leaves O on
                        // its own.
                        Arquivo.Write(string.Concat("O|", ((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).CNPJProd, "|", ((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).cSelo, "|", ((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).qSelo, "|", ((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).cEnq, "|"));
                        Arquivo.WriteLine();

                        if (((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TIpiIPITrib)
                        {
                            Arquivo.Write(string.Concat("O07|", ((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|", RetornaValor(((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).vIPI, 2), "|"));
                            Arquivo.WriteLine();
                            // Only ItemsElementName[0] is tested, yet both Items[0] and Items[1]
                            // are read, so an IPITrib here needs at least two entries. When the
                            // first entry is tivBC, the pair is written as O10 with 2 each;
                            // otherwise it is written as O11 with 4 each.
                            if (((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).ItemsElementName[0] == TributacaoIPI.tivBC)
                            {
                                Arquivo.Write(string.Concat("O10|", RetornaValor(((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).Items[0], 2), "|", RetornaValor(((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).Items[1], 2), "|"));
                                Arquivo.WriteLine();
                            }
                            else
                            {
                                Arquivo.Write(string.Concat("O11|", RetornaValor(((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).Items[0], 4), "|", RetornaValor(((TIpiIPITrib)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).Items[1], 4), "|"));
                                Arquivo.WriteLine();
                            }
                        }
                        else if (((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item is TIpiIPINT)
                        {
                            // The non-taxed IPI form writes only its CST.
                            Arquivo.Write(string.Concat("O08|", ((TIpiIPINT)((TIpi)NFe.NFe.infNFe.det[i].imposto.Items[j]).Item).CST, "|"));
                            Arquivo.WriteLine();
                        }
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.Items[j] is TNFeInfNFeDetImpostoII)
                    {
                        // P writes the four import-tax amounts, each with 2.
                        Arquivo.Write(string.Concat("P|", RetornaValor(((TNFeInfNFeDetImpostoII)NFe.NFe.infNFe.det[i].imposto.Items[j]).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoII)NFe.NFe.infNFe.det[i].imposto.Items[j]).vDespAdu, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoII)NFe.NFe.infNFe.det[i].imposto.Items[j]).vII, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoII)NFe.NFe.infNFe.det[i].imposto.Items[j]).vIOF, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.Items[j] is TNFeInfNFeDetImpostoISSQN)
                    {
                        // Only vBC, vAliq and vISSQN go through RetornaValor. The deduction,
                        // discount, retention and code fields are written as stored.
                        Arquivo.Write(string.Concat("U|", RetornaValor(((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vAliq, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vISSQN, 2), "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).cMunFG, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).cListServ, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vDeducao, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vOutro, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vDescIncond, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vDescCond, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).vISSRet, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).indISS, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).cServico, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).cMun, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).cPais, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).nProcesso, "|", ((TNFeInfNFeDetImpostoISSQN)NFe.NFe.infNFe.det[i].imposto.Items[j]).indIncentivo, "|"));
                        Arquivo.WriteLine();
                    }
                }

                // PIS is a separate member rather than part of imposto.Items, so its Q lines
                // always come after the ICMS, IPI, II and ISSQN lines of the same item.
                if (NFe.NFe.infNFe.det[i].imposto.PIS != null)
                {
                    Arquivo.Write("Q|");
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISAliq)
                    {
                        // Q02 writes CST as stored, then vBC, pPIS and vPIS with 2.
                        Arquivo.Write(string.Concat("Q02|", ((TNFeInfNFeDetImpostoPISPISAliq)NFe.NFe.infNFe.det[i].imposto.PIS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISAliq)NFe.NFe.infNFe.det[i].imposto.PIS.Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISAliq)NFe.NFe.infNFe.det[i].imposto.PIS.Item).pPIS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISAliq)NFe.NFe.infNFe.det[i].imposto.PIS.Item).vPIS, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISQtde)
                    {
                        // Q03 uses 4 for qBCProd, vAliqProd and also vPIS, while the matching
                        // COFINS S03 line uses 2 for its value.
                        Arquivo.Write(string.Concat("Q03|", ((TNFeInfNFeDetImpostoPISPISQtde)NFe.NFe.infNFe.det[i].imposto.PIS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISQtde)NFe.NFe.infNFe.det[i].imposto.PIS.Item).qBCProd, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISQtde)NFe.NFe.infNFe.det[i].imposto.PIS.Item).vAliqProd, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISQtde)NFe.NFe.infNFe.det[i].imposto.PIS.Item).vPIS, 4), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISNT)
                    {
                        // The non-taxed PIS form writes only its CST.
                        Arquivo.Write(string.Concat("Q04|", ((TNFeInfNFeDetImpostoPISPISNT)NFe.NFe.infNFe.det[i].imposto.PIS.Item).CST, "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISOutr)
                    {
                        // Q05 writes CST and vPIS, then a second line whose tag and argument come
                        // from ItemsElementName[0].
                        Arquivo.Write(string.Concat("Q05|", ((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).vPIS, 2), "|"));
                        Arquivo.WriteLine();

                        // The two-entry rule is the same as for IPI. tpvBC gives Q07 with 2 each,
                        // any other first element gives Q10 with 4 each, and Items must hold at
                        // least two values.
                        if (((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).ItemsElementName[0] == TributacaoPIS.tpvBC)
                        {
                            Arquivo.Write(string.Concat("Q07|", RetornaValor(((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).Items[0], 2), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).Items[1], 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else
                        {
                            Arquivo.Write(string.Concat("Q10|", RetornaValor(((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).Items[0], 4), "|", RetornaValor(((TNFeInfNFeDetImpostoPISPISOutr)NFe.NFe.infNFe.det[i].imposto.PIS.Item).Items[1], 4), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                }

                if (NFe.NFe.infNFe.det[i].imposto.PISST != null)
                {
                    // R writes vPIS before indSomaPISST. ItemsElementName and Items are then read
                    // without checks, so a PISST here needs at least one name and two values.
                    Arquivo.Write(string.Concat("R|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.PISST.vPIS, 2), "|", NFe.NFe.infNFe.det[i].imposto.PISST.indSomaPISST, "|"));
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].imposto.PISST.ItemsElementName[0] == TributacaoPIS.tpvBC)
                    {
                        Arquivo.Write(string.Concat("R02|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.PISST.Items[0], 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.PISST.Items[1], 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else
                    {
                        Arquivo.Write(string.Concat("R04|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.PISST.Items[0], 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.PISST.Items[1], 4), "|"));
                        Arquivo.WriteLine();
                    }
                }

                // COFINS mirrors the PIS block: an S header, then S02, S03, S04 or S05 by runtime
                // type, with S05 followed by S07 or S09.
                if (NFe.NFe.infNFe.det[i].imposto.COFINS != null)
                {
                    Arquivo.Write("S|");
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSAliq)
                    {
                        // S02 writes CST as stored, then vBC, pCOFINS and vCOFINS with 2.
                        Arquivo.Write(string.Concat("S02|", ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).vBC, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).pCOFINS, 2), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).vCOFINS, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSQtde)
                    {
                        // S03 uses 4 for qBCProd and vAliqProd and 2 for vCOFINS.
                        Arquivo.Write(string.Concat("S03|", ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).qBCProd, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).vAliqProd, 4), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).vCOFINS, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSNT)
                    {
                        Arquivo.Write(string.Concat("S04|", ((TNFeInfNFeDetImpostoCOFINSCOFINSNT)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).CST, "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSOutr)
                    {
                        Arquivo.Write(string.Concat("S05|", ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).CST, "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).vCOFINS, 2), "|"));
                        Arquivo.WriteLine();

                        // tcvBC gives S07 with 2 for each of the two entries, and any other first
                        // element gives S09 with 4 for each; Items must hold at least two values.
                        if (((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).ItemsElementName[0] == TributacaoCOFINS.tcvBC)
                        {
                            Arquivo.Write(string.Concat("S07|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).Items[0], 2), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).Items[1], 2), "|"));
                            Arquivo.WriteLine();
                        }
                        else
                        {
                            Arquivo.Write(string.Concat("S09|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).Items[0], 4), "|", RetornaValor(((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)NFe.NFe.infNFe.det[i].imposto.COFINS.Item).Items[1], 4), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                }

                if (NFe.NFe.infNFe.det[i].imposto.COFINSST != null)
                {
                    // T mirrors R for COFINSST: vCOFINS with 2, indSomaCOFINSST as stored, then
                    // T02 for a tcvBC first element or T04 otherwise.
                    Arquivo.Write(string.Concat("T|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.COFINSST.vCOFINS, 2), "|", NFe.NFe.infNFe.det[i].imposto.COFINSST.indSomaCOFINSST, "|"));
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].imposto.COFINSST.ItemsElementName[0] == TributacaoCOFINS.tcvBC)
                    {
                        Arquivo.Write(string.Concat("T02|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.COFINSST.Items[0], 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.COFINSST.Items[1], 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else
                    {
                        Arquivo.Write(string.Concat("T04|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.COFINSST.Items[0], 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.COFINSST.Items[1], 4), "|"));
                        Arquivo.WriteLine();
                    }
                }

                if (NFe.NFe.infNFe.det[i].impostoDevol != null)
                {
                    // impostoDevol's IPI member is read without a check, so a devolution group
                    // must carry it. pDevol uses 4 and vIPIDevol uses 2.
                    Arquivo.Write(string.Concat("UA|", RetornaValor(NFe.NFe.infNFe.det[i].impostoDevol.pDevol, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].impostoDevol.IPI.vIPIDevol, 2), "|"));
                    Arquivo.WriteLine();
                }

                // One UB header covers both the ISRT and the IBSCBS groups. It is written once
                // when either is present and skipped when both are null.
                if ((NFe.NFe.infNFe.det[i].imposto.ISRT != null) || (NFe.NFe.infNFe.det[i].imposto.IBSCBS != null))
                {
                    Arquivo.Write("UB|");
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.det[i].imposto.ISRT != null)
                {
                    // pIS and qTrib use 4, vBCIS and vIS use 2, and CSTIS, cClassTribIS, adRemIS
                    // and uTrib are written as stored.
                    Arquivo.Write(string.Concat("UB01|", NFe.NFe.infNFe.det[i].imposto.ISRT.CSTIS, "|", NFe.NFe.infNFe.det[i].imposto.ISRT.cClassTribIS, "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.ISRT.vBCIS, 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.ISRT.pIS, 4), "|", NFe.NFe.infNFe.det[i].imposto.ISRT.adRemIS, "|", NFe.NFe.infNFe.det[i].imposto.ISRT.uTrib, "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.ISRT.qTrib, 4), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.ISRT.vIS, 2), "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.det[i].imposto.IBSCBS != null)
                {
                    // UB12 is written for any non-null IBSCBS. The lines after it depend first on
                    // the runtime type of Item, then on gEstornoCred and Item1, which are tested
                    // independently of Item.
                    Arquivo.Write(string.Concat("UB12|", NFe.NFe.infNFe.det[i].imposto.IBSCBS.CST, "|", NFe.NFe.infNFe.det[i].imposto.IBSCBS.cClassTrib, "|", NFe.NFe.infNFe.det[i].imposto.IBSCBS.indDoacao, "|"));
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item is TCIBS)
                    {
                        // For the TCIBS form, UB15 is followed by up to three subgroups in a fixed
                        // order, gIBSUF, gIBSMun and gCBS, and then gTribRegular and
                        // gTribCompraGov. Each subgroup line is written only when its object is
                        // present.
                        Arquivo.Write(string.Concat("UB15|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vBC, 2), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vIBS, 2), "|"));
                        Arquivo.WriteLine();

                        if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF != null)
                        {
                            // In these subgroups, each percentage or rate field uses 4 and each
                            // amount uses 2. gDif, gDevTrib and gRed each add one line only when
                            // present, in that order.
                            Arquivo.Write(string.Concat("UB17|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.pIBSUF, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.vIBSUF, 2), "|"));
                            Arquivo.WriteLine();

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDif != null)
                            {
                                Arquivo.Write(string.Concat("UB21|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDif.pDif, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDif.vDif, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDevTrib != null)
                            {
                                Arquivo.Write(string.Concat("UB24|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDevTrib.pDevTrib, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gDevTrib.vDevTrib, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gRed != null)
                            {
                                Arquivo.Write(string.Concat("UB26|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gRed.pRedAliq, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSUF.gRed.pAliqEfet, 4), "|"));
                                Arquivo.WriteLine();
                            }
                        }

                        if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun != null)
                        {
                            // The gIBSMun subgroup repeats the gIBSUF layout under its own tags:
                            // UB36, then UB40, UB43 and UB45.
                            Arquivo.Write(string.Concat("UB36|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.pIBSMun, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.vIBSMun, 2), "|"));
                            Arquivo.WriteLine();

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDif != null)
                            {
                                Arquivo.Write(string.Concat("UB40|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDif.pDif, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDif.vDif, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDevTrib != null)
                            {
                                Arquivo.Write(string.Concat("UB43|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDevTrib.pDevTrib, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gDevTrib.vDevTrib, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gRed != null)
                            {
                                Arquivo.Write(string.Concat("UB45|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gRed.pRedAliq, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gIBSMun.gRed.pAliqEfet, 4), "|"));
                                Arquivo.WriteLine();
                            }
                        }

                        if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS != null)
                        {
                            // gCBS follows the same pattern as the two IBS subgroups (UB55, UB59,
                            // UB62, UB64) and adds UB66A when gALCZFMCBS is present.
                            Arquivo.Write(string.Concat("UB55|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.pCBS, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.vCBS, 2), "|"));
                            Arquivo.WriteLine();

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDif != null)
                            {
                                Arquivo.Write(string.Concat("UB59|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDif.pDif, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDif.vDif, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDevTrib != null)
                            {
                                Arquivo.Write(string.Concat("UB62|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDevTrib.pDevTrib, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gDevTrib.vDevTrib, 2), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gRed != null)
                            {
                                Arquivo.Write(string.Concat("UB64|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gRed.pRedAliq, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gRed.pAliqEfet, 4), "|"));
                                Arquivo.WriteLine();
                            }

                            if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gALCZFMCBS != null)
                            {
                                // tpALCZFMCBS and nProcSuframa are written as stored.
                                // pAliqEfetRegCBS uses 4 and vTribRegCBS uses 2.
                                Arquivo.Write(string.Concat("UB66A|", ((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gALCZFMCBS.tpALCZFMCBS, "|", ((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gALCZFMCBS.nProcSuframa, "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gALCZFMCBS.pAliqEfetRegCBS, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gCBS.gALCZFMCBS.vTribRegCBS, 2), "|"));
                                Arquivo.WriteLine();
                            }
                        }

                        if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular != null)
                        {
                            // UB68 writes CSTReg and cClassTribReg as stored, then alternates rate
                            // and amount for the three parts: 4 for each pAliqEfet field and 2 for
                            // each vTribReg field.
                            Arquivo.Write(string.Concat("UB68|", ((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.CSTReg, "|", ((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.cClassTribReg, "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.pAliqEfetRegIBSUF, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.vTribRegIBSUF, 2), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.pAliqEfetRegIBSMun, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.vTribRegIBSMun, 2), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.pAliqEfetRegCBS, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribRegular.vTribRegCBS, 2), "|"));
                            Arquivo.WriteLine();
                        }

                        if (((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov != null)
                        {
                            // UB82A alternates the same way: 4 for each pAliq field and 2 for each
                            // vTrib field.
                            Arquivo.Write(string.Concat("UB82A|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.pAliqIBSUF, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.vTribIBSUF, 2), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.pAliqIBSMun, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.vTribIBSMun, 2), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.pAliqCBS, 4), "|", RetornaValor(((TCIBS)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gTribCompraGov.vTribCBS, 2), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item is TMonofasia)
                    {
                        // For the TMonofasia form, UB84 carries the item totals with 2 each. Up to
                        // four optional lines follow: UB84A, UB90, UB94 and UB99.
                        Arquivo.Write(string.Concat("UB84|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vTotIBSMonoItem, 2), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vTotCBSMonoItem, 2), "|"));
                        Arquivo.WriteLine();

                        if (((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao != null)
                        {
                            // UB84A writes the base and both adRem fields with 4, then both
                            // amounts with 2.
                            Arquivo.Write(string.Concat("UB84A|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao.qBCMono, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao.adRemIBS, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao.adRemCBS, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao.vIBSMono, 2), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoPadrao.vCBSMono, 2), "|"));
                            Arquivo.WriteLine();
                        }

                        if (((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten != null)
                        {
                            // UB90 and UB94 interleave IBS and CBS as adRem then amount, unlike
                            // UB84A, where both adRem fields come before both amounts.
                            Arquivo.Write(string.Concat("UB90|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten.qBCMonoReten, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten.adRemIBSReten, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten.vIBSMonoReten, 2), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten.adRemCBSReten, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoReten.vCBSMonoReten, 2), "|"));
                            Arquivo.WriteLine();
                        }

                        if (((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet != null)
                        {
                            Arquivo.Write(string.Concat("UB94|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet.qBCMonoRet, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet.adRemIBSRet, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet.vIBSMonoRet, 2), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet.adRemCBSRet, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoRet.vCBSMonoRet, 2), "|"));
                            Arquivo.WriteLine();
                        }

                        if (((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoDif != null)
                        {
                            // UB99 pairs each deferral rate (4) with its amount (2), IBS first and
                            // CBS second.
                            Arquivo.Write(string.Concat("UB99|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoDif.pDifIBS, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoDif.vIBSMonoDif, 2), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoDif.pDifCBS, 4), "|", RetornaValor(((TMonofasia)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).gMonoDif.vCBSMonoDif, 2), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item is TTransfCred)
                    {
                        // TTransfCred and TAjusteCompet each produce a single line. In UB112,
                        // competApur is written as stored.
                        Arquivo.Write(string.Concat("UB106|", RetornaValor(((TTransfCred)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vIBS, 2), "|", RetornaValor(((TTransfCred)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vCBS, 2), "|"));
                        Arquivo.WriteLine();
                    }
                    else if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item is TAjusteCompet)
                    {
                        Arquivo.Write(string.Concat("UB112|", ((TAjusteCompet)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).competApur, "|", RetornaValor(((TAjusteCompet)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vIBS, 2), "|", RetornaValor(((TAjusteCompet)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item).vCBS, 2), "|"));
                        Arquivo.WriteLine();
                    }

                    // gEstornoCred is tested whichever Item form was written, so UB116 can follow
                    // any of them, and also an Item of no listed type.
                    if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.gEstornoCred != null)
                    {
                        Arquivo.Write(string.Concat("UB116|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.IBSCBS.gEstornoCred.vIBSEstCred, 2), "|", RetornaValor(NFe.NFe.infNFe.det[i].imposto.IBSCBS.gEstornoCred.vCBSEstCred, 2), "|"));
                        Arquivo.WriteLine();
                    }

                    // Item1 holds a second independent choice. UB119 is written whenever it is
                    // non-null, even if its type matches neither case below.
                    if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1 != null)
                    {
                        Arquivo.Write("UB119|");
                        Arquivo.WriteLine();

                        // TCredPresOper writes UB120, then optional IBS and CBS credit groups.
                        // Each group has a percentage line followed by a value line chosen by
                        // ItemElementName.
                        if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1 is TCredPresOper)
                        {

                            Arquivo.Write(string.Concat("UB120|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).vBCCredPres, 2), "|", ((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).cCredPres, "|"));
                            Arquivo.WriteLine();

                            if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres != null)
                            {
                                Arquivo.Write(string.Concat("UB123|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres.pCredPres, 4), "|"));
                                Arquivo.WriteLine();

                                // tcpvCredPres gives UB125 and tcpvCredPresCondSus gives UB126.
                                // Any other value leaves only the UB123 percentage line.
                                if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres.ItemElementName == TipoCredPres.tcpvCredPres)
                                {
                                    Arquivo.Write(string.Concat("UB125|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres.Item, 2), "|"));
                                    Arquivo.WriteLine();
                                }
                                else if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres.ItemElementName == TipoCredPres.tcpvCredPresCondSus)
                                {
                                    Arquivo.Write(string.Concat("UB126|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gIBSCredPres.Item, 2), "|"));
                                    Arquivo.WriteLine();
                                }
                            }

                            if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres != null)
                            {
                                Arquivo.Write(string.Concat("UB127|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres.pCredPres, 4), "|"));
                                Arquivo.WriteLine();

                                // The CBS part makes the same choice: UB129 or UB130, or nothing
                                // beyond UB127.
                                if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres.ItemElementName == TipoCredPres.tcpvCredPres)
                                {
                                    Arquivo.Write(string.Concat("UB129|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres.Item, 2), "|"));
                                    Arquivo.WriteLine();
                                }
                                else if (((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres.ItemElementName == TipoCredPres.tcpvCredPresCondSus)
                                {
                                    Arquivo.Write(string.Concat("UB130|", RetornaValor(((TCredPresOper)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).gCBSCredPres.Item, 2), "|"));
                                    Arquivo.WriteLine();
                                }
                            }
                        }
                        else if (NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1 is TCredPresIBSZFM)
                        {
                            // vCredPresIBSZFM goes through RetornaValor with 2, while competApur
                            // and tpCredPresIBSZFM are written as stored.
                            Arquivo.Write(string.Concat("UB131|", ((TCredPresIBSZFM)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).competApur, "|", ((TCredPresIBSZFM)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).tpCredPresIBSZFM, "|", RetornaValor(((TCredPresIBSZFM)NFe.NFe.infNFe.det[i].imposto.IBSCBS.Item1).vCredPresIBSZFM, 2), "|"));
                            Arquivo.WriteLine();
                        }
                    }
                }

                // VA is written whenever obsItem exists, even if both obsCont and obsFisco are
                // null and no VA02 or VA05 follows.
                if (NFe.NFe.infNFe.det[i].obsItem != null)
                {
                    Arquivo.Write("VA|");
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.det[i].obsItem.obsCont != null)
                    {
                        Arquivo.Write(string.Concat("VA02|", NFe.NFe.infNFe.det[i].obsItem.obsCont.xCampo, "|", NFe.NFe.infNFe.det[i].obsItem.obsCont.xTexto, "|"));
                        Arquivo.WriteLine();
                    }

                    if (NFe.NFe.infNFe.det[i].obsItem.obsFisco != null)
                    {
                        Arquivo.Write(string.Concat("VA05|", NFe.NFe.infNFe.det[i].obsItem.obsFisco.xCampo, "|", NFe.NFe.infNFe.det[i].obsItem.obsFisco.xTexto, "|"));
                        Arquivo.WriteLine();
                    }
                }

                // vItem is checked after Trim, so an item whose vItem is null, empty or only
                // blanks writes no VB line.
                if (!string.IsNullOrEmpty(Elrevia.Vcl.Units.SysUtils.Trim(NFe.NFe.infNFe.det[i].vItem)))
                {
                    Arquivo.Write(string.Concat("VB|", RetornaValor(NFe.NFe.infNFe.det[i].vItem, 2), "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.det[i].DFeReferenciado != null)
                {
                    // VC is the last record of an item. The next H follows it, or the W header
                    // after the last item.
                    Arquivo.Write(string.Concat("VC|", NFe.NFe.infNFe.det[i].DFeReferenciado.chaveAcesso, "|", NFe.NFe.infNFe.det[i].DFeReferenciado.nItem, "|"));
                    Arquivo.WriteLine();
                }
            }
            //***************************************************
            // TOTAIS
            //***************************************************

            Arquivo.Write("W|");
            // The totals block has no guard: total and ICMSTot are read without null tests and
            // must be present in every document.
            Arquivo.WriteLine();
            // Every ICMSTot field uses 2, including the qBCMono, qBCMonoReten and qBCMonoRet
            // quantities, which the item lines pass with 4.
            Arquivo.Write(string.Concat("W02|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vBC, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSDeson, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vFCP, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vFCPUFDest, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSUFDest, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSUFRemet, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vBCST, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vST, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vFCPST, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vFCPSTRet, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.qBCMono, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSMono, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.qBCMonoReten, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSMonoReten, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.qBCMonoRet, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vICMSMonoRet, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vProd, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vFrete, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vSeg, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vDesc, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vII, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vIPI, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vIPIDevol, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vPIS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vCOFINS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vOutro, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vNF, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ICMSTot.vTotTrib, 2), "|"));
            Arquivo.WriteLine();

            if (NFe.NFe.infNFe.total.ISSQNtot != null)
            {
                // dCompet and cRegTrib are written as stored, and every other ISSQNtot field uses
                // 2.
                Arquivo.Write(string.Concat("W17|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vServ, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vBC, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vISS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vPIS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vCOFINS, 2), "|", NFe.NFe.infNFe.total.ISSQNtot.dCompet, "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vDeducao, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vOutro, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vDescIncond, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vDescCond, 2), "|", RetornaValor(NFe.NFe.infNFe.total.ISSQNtot.vISSRet, 2), "|", NFe.NFe.infNFe.total.ISSQNtot.cRegTrib, "|"));
                Arquivo.WriteLine();
            }

            if (NFe.NFe.infNFe.total.retTrib != null)
            {
                // W23 writes the seven retention amounts, each with 2.
                Arquivo.Write(string.Concat("W23|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vRetPIS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vRetCOFINS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vRetCSLL, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vBCIRRF, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vIRRF, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vBCRetPrev, 2), "|", RetornaValor(NFe.NFe.infNFe.total.retTrib.vRetPrev, 2), "|"));
                Arquivo.WriteLine();
            }

            // ISTot and IBSCBSTot are independent optional groups: either, both or neither may
            // appear.
            if (NFe.NFe.infNFe.total.ISTot != null)
            {
                Arquivo.Write(string.Concat("W31|", RetornaValor(NFe.NFe.infNFe.total.ISTot.vIS, 2), "|"));
                Arquivo.WriteLine();
            }

            if (NFe.NFe.infNFe.total.IBSCBSTot != null)
            {
                // W34 carries the base. gIBS, gCBS, gMono and gEstornoCred each add one line only
                // when present, and gIBS can add W37 and W42 beneath its W36.
                Arquivo.Write(string.Concat("W34|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.vBCIBSCBS, 2), "|"));
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.total.IBSCBSTot.gIBS != null)
                {
                    Arquivo.Write(string.Concat("W36|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.vIBS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.vCredPres, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.vCredPresCondSus, 2), "|"));
                    Arquivo.WriteLine();

                    if (NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF != null)
                    {
                        Arquivo.Write(string.Concat("W37|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF.vDif, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF.vDevTrib, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF.vIBSUF, 2), "|"));
                        Arquivo.WriteLine();
                    }

                    if (NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun != null)
                    {
                        Arquivo.Write(string.Concat("W42|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun.vDif, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun.vDevTrib, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun.vIBSMun, 2), "|"));
                        Arquivo.WriteLine();
                    }
                }

                if (NFe.NFe.infNFe.total.IBSCBSTot.gCBS != null)
                {
                    Arquivo.Write(string.Concat("W50|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gCBS.vDif, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gCBS.vDevTrib, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gCBS.vCBS, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gCBS.vCredPres, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gCBS.vCredPresCondSus, 2), "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.total.IBSCBSTot.gMono != null)
                {
                    Arquivo.Write(string.Concat("W57|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vIBSMono, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vCBSMono, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vIBSMonoReten, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vCBSMonoReten, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vIBSMonoRet, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gMono.vCBSMonoRet, 2), "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.total.IBSCBSTot.gEstornoCred != null)
                {
                    Arquivo.Write(string.Concat("W59E|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gEstornoCred.vIBSEstCred, 2), "|", RetornaValor(NFe.NFe.infNFe.total.IBSCBSTot.gEstornoCred.vCBSEstCred, 2), "|"));
                    Arquivo.WriteLine();
                }
            }

            //***************************************************
            // TRANSPORTE
            //***************************************************

            if (NFe.NFe.infNFe.transp != null)
            {
                // The transport group writes X with modFrete, then optional carrier, retention,
                // vehicle and volume lines, in that order.
                Arquivo.Write(string.Concat("X|", NFe.NFe.infNFe.transp.modFrete, "|"));
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.transp.transporta != null)
                {
                    Arquivo.Write(string.Concat("X03|", NFe.NFe.infNFe.transp.transporta.xNome, "|", NFe.NFe.infNFe.transp.transporta.IE, "|", NFe.NFe.infNFe.transp.transporta.xEnder, "|", NFe.NFe.infNFe.transp.transporta.xMun, "|", NFe.NFe.infNFe.transp.transporta.UF, "|"));
                    Arquivo.WriteLine();

                    // CNPJ gives X04, and any other document kind gives X05.
                    if (NFe.NFe.infNFe.transp.transporta.ItemElementName == TipoDocumento.tdCNPJ)
                    {
                        Arquivo.Write(string.Concat("X04|", NFe.NFe.infNFe.transp.transporta.Item, "|"));
                        Arquivo.WriteLine();
                    }
                    else
                    {
                        Arquivo.Write(string.Concat("X05|", NFe.NFe.infNFe.transp.transporta.Item, "|"));
                        Arquivo.WriteLine();
                    }
                }

                if (NFe.NFe.infNFe.transp.retTransp != null)
                {
                    // The four amounts use 2, and CFOP and cMunFG are written as stored.
                    Arquivo.Write(string.Concat("X11|", RetornaValor(NFe.NFe.infNFe.transp.retTransp.vServ, 2), "|", RetornaValor(NFe.NFe.infNFe.transp.retTransp.vBCRet, 2), "|", RetornaValor(NFe.NFe.infNFe.transp.retTransp.pICMSRet, 2), "|", RetornaValor(NFe.NFe.infNFe.transp.retTransp.vICMSRet, 2), "|", NFe.NFe.infNFe.transp.retTransp.CFOP, "|", NFe.NFe.infNFe.transp.retTransp.cMunFG, "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.transp.Items != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.transp.Items != null ? NFe.NFe.infNFe.transp.Items.Length : 0) - 1; i <= n; i++)
                    {
                        // ItemsElementName is a parallel array read at the same index as Items, so
                        // it must be at least as long as Items. Its value picks the tag and
                        // decides whether the element is cast to TVeiculo or to string.
                        if (NFe.NFe.infNFe.transp.ItemsElementName[i] == TipoVeiculoTransp.tvtVeicTransp)
                        {
                            // The tvtVeicTransp and tvtReboque elements share TVeiculo and the
                            // same three fields; they differ only in tag, X18 or X22.
                            Arquivo.Write(string.Concat("X18|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).placa, "|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).UF, "|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).RNTC, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (NFe.NFe.infNFe.transp.ItemsElementName[i] == TipoVeiculoTransp.tvtReboque)
                        {
                            Arquivo.Write(string.Concat("X22|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).placa, "|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).UF, "|", ((TVeiculo)NFe.NFe.infNFe.transp.Items[i]).RNTC, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (NFe.NFe.infNFe.transp.ItemsElementName[i] == TipoVeiculoTransp.tvtVagao)
                        {
                            // The tvtVagao and tvtBalsa elements are plain strings, written as
                            // X25A and X25B. A name of any other kind writes nothing.
                            Arquivo.Write(string.Concat("X25A|", (string)NFe.NFe.infNFe.transp.Items[i], "|"));
                            Arquivo.WriteLine();
                        }
                        else if (NFe.NFe.infNFe.transp.ItemsElementName[i] == TipoVeiculoTransp.tvtBalsa)
                        {
                            Arquivo.Write(string.Concat("X25B|", (string)NFe.NFe.infNFe.transp.Items[i], "|"));
                            Arquivo.WriteLine();
                        }
                    }
                }

                if (NFe.NFe.infNFe.transp.vol != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.transp.vol != null ? NFe.NFe.infNFe.transp.vol.Length : 0) - 1; i <= n; i++)
                    {
                        // pesoL and pesoB use 3, and qVol, esp, marca and nVol are written as
                        // stored. A volume's X33 seal lines follow its own X26, so seals stay
                        // grouped under their volume.
                        Arquivo.Write(string.Concat("X26|", NFe.NFe.infNFe.transp.vol[i].qVol, "|", NFe.NFe.infNFe.transp.vol[i].esp, "|", NFe.NFe.infNFe.transp.vol[i].marca, "|", NFe.NFe.infNFe.transp.vol[i].nVol, "|", RetornaValor(NFe.NFe.infNFe.transp.vol[i].pesoL, 3), "|", RetornaValor(NFe.NFe.infNFe.transp.vol[i].pesoB, 3), "|"));
                        Arquivo.WriteLine();
                        if (NFe.NFe.infNFe.transp.vol[i].lacres != null)
                        {
                            // The inner loop uses j and m because i is still counting volumes.
                            for (j = 0, m = (NFe.NFe.infNFe.transp.vol[i].lacres != null ? NFe.NFe.infNFe.transp.vol[i].lacres.Length : 0) - 1; j <= m; j++)
                            {
                                Arquivo.Write(string.Concat("X33|", NFe.NFe.infNFe.transp.vol[i].lacres[j].nLacre, "|"));
                                Arquivo.WriteLine();
                            }
                        }
                    }
                }
            }

            //***************************************************
            // COBRANCA
            //***************************************************

            if (NFe.NFe.infNFe.cobr != null)
            {
                // Y is written for any non-null cobr. fat adds one Y02 and each dup adds one Y07,
                // always after Y.
                Arquivo.Write("Y|");
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.cobr.fat != null)
                {
                    // nFat is written as stored, and vOrig, vDesc and vLiq use 2.
                    Arquivo.Write(string.Concat("Y02|", NFe.NFe.infNFe.cobr.fat.nFat, "|", RetornaValor(NFe.NFe.infNFe.cobr.fat.vOrig, 2), "|", RetornaValor(NFe.NFe.infNFe.cobr.fat.vDesc, 2), "|", RetornaValor(NFe.NFe.infNFe.cobr.fat.vLiq, 2), "|"));
                    Arquivo.WriteLine();
                }

                if (NFe.NFe.infNFe.cobr.dup != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.cobr.dup != null ? NFe.NFe.infNFe.cobr.dup.Length : 0) - 1; i <= n; i++)
                    {
                        // dVenc is written as stored, not through DateToStr, and vDup uses 2.
                        Arquivo.Write(string.Concat("Y07|", NFe.NFe.infNFe.cobr.dup[i].nDup, "|", NFe.NFe.infNFe.cobr.dup[i].dVenc, "|", RetornaValor(NFe.NFe.infNFe.cobr.dup[i].vDup, 2), "|"));
                        Arquivo.WriteLine();
                    }
                }
            }

            //***************************************************
            // PAGAMENTO
            //***************************************************

            if (NFe.NFe.infNFe.pag != null)
            {
                // YA with vTroco is written before any YA01A line, because this test and the
                // detail loop sit in two separate blocks on the same condition.
                Arquivo.Write(string.Concat("YA|", RetornaValor(NFe.NFe.infNFe.pag.vTroco, 2), "|"));
                Arquivo.WriteLine();
            }

            if (NFe.NFe.infNFe.pag != null)
            {
                if (NFe.NFe.infNFe.pag.detPag != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.pag.detPag != null ? NFe.NFe.infNFe.pag.detPag.Length : 0) - 1; i <= n; i++)
                    {
                        string AuxT;

                        // Both branches give the same number of fields. With card present, six
                        // card fields each end in a pipe. Without it, the text after UFPag's
                        // closing pipe is six more pipes, that is, six empty fields. With UFPag
                        // "SP", for example, the line ends "SP|||||||": seven pipes, one closing
                        // UFPag and six closing the empty fields.
                        if (NFe.NFe.infNFe.pag.detPag[i].card != null)
                        {
                            // AuxT holds the whole line, so one Write and one WriteLine serve both
                            // branches. vPag is the only field that goes through RetornaValor,
                            // with 2.
                            AuxT = string.Concat("YA01A|", NFe.NFe.infNFe.pag.detPag[i].indPag, "|", NFe.NFe.infNFe.pag.detPag[i].tPag, "|", NFe.NFe.infNFe.pag.detPag[i].xPag, "|", RetornaValor(NFe.NFe.infNFe.pag.detPag[i].vPag, 2), "|", NFe.NFe.infNFe.pag.detPag[i].dPag, "|", NFe.NFe.infNFe.pag.detPag[i].CNPJPag, "|", NFe.NFe.infNFe.pag.detPag[i].UFPag, "|", NFe.NFe.infNFe.pag.detPag[i].card.tpIntegra, "|", NFe.NFe.infNFe.pag.detPag[i].card.CNPJ, "|", NFe.NFe.infNFe.pag.detPag[i].card.tBand, "|", NFe.NFe.infNFe.pag.detPag[i].card.cAut, "|", NFe.NFe.infNFe.pag.detPag[i].card.CNPJReceb, "|", NFe.NFe.infNFe.pag.detPag[i].card.idTermPag, "|");
                        }
                        else
                        {
                            AuxT = string.Concat("YA01A|", NFe.NFe.infNFe.pag.detPag[i].indPag, "|", NFe.NFe.infNFe.pag.detPag[i].tPag, "|", NFe.NFe.infNFe.pag.detPag[i].xPag, "|", RetornaValor(NFe.NFe.infNFe.pag.detPag[i].vPag, 2), "|", NFe.NFe.infNFe.pag.detPag[i].dPag, "|", NFe.NFe.infNFe.pag.detPag[i].CNPJPag, "|", NFe.NFe.infNFe.pag.detPag[i].UFPag, "|", "||||||");
                        }
                        Arquivo.Write(AuxT);
                        Arquivo.WriteLine();
                    }
                }
            }

            //***************************************************
            // INTERMEDIARIO
            //***************************************************

            if (NFe.NFe.infNFe.infIntermed != null)
            {
                // YB is a single optional line, with CNPJ and idCadIntTran written as stored.
                Arquivo.Write(string.Concat("YB|", NFe.NFe.infNFe.infIntermed.CNPJ, "|", NFe.NFe.infNFe.infIntermed.idCadIntTran, "|"));
                Arquivo.WriteLine();
            }

            //***************************************************
            // INFO ADICIONAIS
            //***************************************************

            if (NFe.NFe.infNFe.infAdic != null)
            {
                // Z carries infAdFisco and infCpl as stored. obsCont, obsFisco and procRef then
                // add one line per element, in that order.
                Arquivo.Write(string.Concat("Z|", NFe.NFe.infNFe.infAdic.infAdFisco, "|", NFe.NFe.infNFe.infAdic.infCpl, "|"));
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.infAdic.obsCont !=null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.infAdic.obsCont != null ? NFe.NFe.infNFe.infAdic.obsCont.Length : 0) - 1; i <= n; i++)
                    {
                        // Each contributor observation becomes a Z04 line with xCampo and xTexto.
                        // The obsFisco entries use Z07 with the same two fields.
                        Arquivo.Write(string.Concat("Z04|", NFe.NFe.infNFe.infAdic.obsCont[i].xCampo, "|", NFe.NFe.infNFe.infAdic.obsCont[i].xTexto, "|"));
                        Arquivo.WriteLine();
                    }
                }
                
                if (NFe.NFe.infNFe.infAdic.obsFisco !=null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.infAdic.obsFisco != null ? NFe.NFe.infNFe.infAdic.obsFisco.Length : 0) - 1; i <= n; i++)
                    {
                        Arquivo.Write(string.Concat("Z07|", NFe.NFe.infNFe.infAdic.obsFisco[i].xCampo, "|", NFe.NFe.infNFe.infAdic.obsFisco[i].xTexto, "|"));
                        Arquivo.WriteLine();
                    }
                }

                if (NFe.NFe.infNFe.infAdic.procRef != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.infAdic.procRef != null ? NFe.NFe.infNFe.infAdic.procRef.Length : 0) - 1; i <= n; i++)
                    {
                        // Each process reference writes nProc, indProc and tpAto as stored.
                        Arquivo.Write(string.Concat("Z10|", NFe.NFe.infNFe.infAdic.procRef[i].nProc, "|", NFe.NFe.infNFe.infAdic.procRef[i].indProc, "|", NFe.NFe.infNFe.infAdic.procRef[i].tpAto, "|"));
                        Arquivo.WriteLine();
                    }
                }
            }

            //***************************************************
            // COMEXT
            //***************************************************

            if (NFe.NFe.infNFe.exporta != null)
            {
                // ZA is written only when exporta is present, and its three fields are written as
                // stored.
                Arquivo.Write(string.Concat("ZA|", NFe.NFe.infNFe.exporta.UFSaidaPais, "|", NFe.NFe.infNFe.exporta.xLocExporta, "|", NFe.NFe.infNFe.exporta.xLocDespacho, "|"));
                Arquivo.WriteLine();
            }

            //***************************************************
            // COMPRA
            //***************************************************
            
            if (NFe.NFe.infNFe.compra != null)
            {
                // ZB is a single optional line whose three fields are written as stored.
                Arquivo.Write(string.Concat("ZB|", NFe.NFe.infNFe.compra.xNEmp, "|", NFe.NFe.infNFe.compra.xPed, "|", NFe.NFe.infNFe.compra.xCont, "|"));
                Arquivo.WriteLine();
            }

            if (NFe.NFe.infNFe.cana != null) {
                // The three quantity totals use 10 and the three amounts use 2. ZC04 and ZC10
                // lines follow for each forDia and deduc element.
                Arquivo.Write(string.Concat("ZC|", NFe.NFe.infNFe.cana.safra, "|", NFe.NFe.infNFe.cana.@ref, "|", RetornaValor(NFe.NFe.infNFe.cana.qTotMes, 10), "|", RetornaValor(NFe.NFe.infNFe.cana.qTotAnt, 10), "|", RetornaValor(NFe.NFe.infNFe.cana.qTotGer, 10), "|", RetornaValor(NFe.NFe.infNFe.cana.vFor, 2), "|", RetornaValor(NFe.NFe.infNFe.cana.vTotDed, 2), "|", RetornaValor(NFe.NFe.infNFe.cana.vLiqFor, 2), "|"));
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.cana.forDia != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.cana.forDia != null ? NFe.NFe.infNFe.cana.forDia.Length : 0) - 1; i <= n; i++)
                    {
                        // Each daily line pairs dia, written as stored, with qtde through
                        // RetornaValor with 10.
                        Arquivo.Write(string.Concat("ZC04|", NFe.NFe.infNFe.cana.forDia[i].dia, "|", RetornaValor(NFe.NFe.infNFe.cana.forDia[i].qtde, 10), "|"));
                        Arquivo.WriteLine();
                    }
                }

                if (NFe.NFe.infNFe.cana.deduc != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.cana.deduc != null ? NFe.NFe.infNFe.cana.deduc.Length : 0) - 1; i <= n; i++)
                    {
                        // Each deduction pairs xDed, written as stored, with vDed through
                        // RetornaValor with 2.
                        Arquivo.Write(string.Concat("ZC10|", NFe.NFe.infNFe.cana.deduc[i].xDed, "|", RetornaValor(NFe.NFe.infNFe.cana.deduc[i].vDed, 2), "|"));
                        Arquivo.WriteLine();
                    }
                }
            }

            //***************************************************
            // RESPONSAVEL TECNICO
            //***************************************************

            if (NFe.NFe.infNFe.infRespTec != null)
            {
                // Every ZD field is written as stored.
                Arquivo.Write(string.Concat("ZD|", NFe.NFe.infNFe.infRespTec.CNPJ, "|", NFe.NFe.infNFe.infRespTec.xContato, "|", NFe.NFe.infNFe.infRespTec.email, "|", NFe.NFe.infNFe.infRespTec.fone, "|", NFe.NFe.infNFe.infRespTec.idCSRT, "|"));
                Arquivo.WriteLine();
            }

            //***************************************************
            // AGROPECUARIO
            //***************************************************
            if (NFe.NFe.infNFe.agropecuario != null)
            {
                // ZF is written for any non-null agropecuario, followed by ZF02 or ZF04 per
                // element according to runtime type. An element of another type writes nothing.
                Arquivo.Write("ZF|");
                Arquivo.WriteLine();

                if (NFe.NFe.infNFe.agropecuario.Items != null)
                {
                    for (i = 0, n = (NFe.NFe.infNFe.agropecuario.Items != null ? NFe.NFe.infNFe.agropecuario.Items.Length : 0) - 1; i <= n; i++)
                    {
                        if (NFe.NFe.infNFe.agropecuario.Items[i] is TNFeInfNFeAgropecuarioDefensivo)
                        {
                            Arquivo.Write(string.Concat("ZF02|", ((TNFeInfNFeAgropecuarioDefensivo)NFe.NFe.infNFe.agropecuario.Items[i]).nReceituario, "|", ((TNFeInfNFeAgropecuarioDefensivo)NFe.NFe.infNFe.agropecuario.Items[i]).CPFRespTec, "|"));
                            Arquivo.WriteLine();
                        }
                        else if (NFe.NFe.infNFe.agropecuario.Items[i] is TNFeInfNFeAgropecuarioGuiaTransito)
                        {
                            Arquivo.Write(string.Concat("ZF04|", ((TNFeInfNFeAgropecuarioGuiaTransito)NFe.NFe.infNFe.agropecuario.Items[i]).tpGuia, "|", ((TNFeInfNFeAgropecuarioGuiaTransito)NFe.NFe.infNFe.agropecuario.Items[i]).UFGuia, "|", ((TNFeInfNFeAgropecuarioGuiaTransito)NFe.NFe.infNFe.agropecuario.Items[i]).serieGuia, "|", ((TNFeInfNFeAgropecuarioGuiaTransito)NFe.NFe.infNFe.agropecuario.Items[i]).nGuia, "|"));
                            Arquivo.WriteLine();
                        }
                    }
                }
            }

            // The last record comes from protNFe.infProt. dhRecbto is cast to TDateTime and
            // formatted by DateToStr. digVal, a byte array, is written as Base64, or as empty text
            // when null. protNFe and infProt are read without checks, so the input must include
            // the protocol part.
            Arquivo.Write(string.Concat( "AUTORIZACAO|", NFe.protNFe.infProt.chNFe, "|", Elrevia.Vcl.Units.SysUtils.DateToStr((TDateTime)NFe.protNFe.infProt.dhRecbto), "|", NFe.protNFe.infProt.nProt, "|", (NFe.protNFe.infProt.digVal != null ? Convert.ToBase64String(NFe.protNFe.infProt.digVal) : ""), "|"));
            Arquivo.WriteLine();

            // Close flushes the buffered text and releases the file. Nothing is written after it,
            // and it runs before Fechar closes the form.
            Arquivo.Close();

            // Frees the object graph returned by GerarObjeto; NFe must not be used after this
            // line.
            NFe.Free();

            // Drops the reference to the XmlDocument so the garbage collector can reclaim it.
            // XmlDocument has no Free or Dispose to call.
            XML = null;

            // Releases the configuration object returned by GerarObjeto, after the last read of
            // its folders and logo path.
            Config.Free();

            // Closes this form as the final step, once the output is complete and the objects are
            // released, passing TipoFinalizacao.tfForm to Fechar.
            untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
        }
	}
}
