/*
 * Copies every item (det) of an electronic invoice object into the detail dataset cdsDet of the
 * shared DMDanfe data module, one appended and posted record per item, so code that reads cdsDet
 * sees flat columns instead of the nested classes. For each item GeraDet fills identification and
 * text columns. When the item has a product group, it also fills product columns, passes
 * specialised product sub-groups to GeraProdDI and the GeraProd* helpers, and copies the ICMS,
 * IPI, II, PIS, COFINS, IBS/CBS, IS and returned-goods tax columns. A TConfig object from
 * GerarObjeto supplies line-break markers and display switches for the whole run, and the static
 * ModeloNota value picks the model 65 path or the default path. The routine also rewrites an
 * item's infAdProd inside the input object when it starts with a tax-total tag, so callers see the
 * stripped text afterwards.
 */
namespace untRotinas.Units
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Delphi.Classes;
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	
	
	using DMDanfe.Units;
	using untClasseEnviNFe;
	using untClasseEnviNFe.Units;
	using untClasseInutNFe.Units;
	using untClasseConfig;
	using untClasseConfig.Units;
	using TNFeInfNFeDetImpostoPISPISAliq = untClasseEnviNFe.TNFeInfNFeDetImpostoPISPISAliq;
	using TNFeInfNFeDetProdVeicProd = untClasseEnviNFe.TNFeInfNFeDetProdVeicProd;
	
    public sealed partial class untRotinas
	{
		/// <summary>
		/// Appends one cdsDet record per entry of Dados.infNFe.det, in array order. Dados and
		/// infNFe must be set. When det is non-empty, Id needs at least three characters, and every
		/// item with a prod group also needs an imposto group. Records are added after whatever
		/// cdsDet already holds; nothing here clears or filters the dataset first. A null or empty
		/// det appends nothing, but the configuration object is still built and freed.
		/// </summary>
		public static void GeraDet(TNFe Dados)
		{
			// Alias for the shared cdsDet dataset. Every FieldByName call below writes into the
			// record opened by the latest Append, so no other code may move or post this dataset
			// while an item is being filled.
			TClientDataSet DM;
			int I;
			int K;
			// Holds the ICMS group of the current item. It is reassigned while imposto.Items is
			// scanned, so after the scan it refers to the last ICMS entry found, or to the freshly
			// created object when the item has none.
			TNFeInfNFeDetImpostoICMS ICMS;
			int J;
			TConfig Arquivo = new TConfig();
			
			// The instance made by the constructor is replaced by the one GerarObjeto returns. All
			// later configuration reads (QuebraLinha, QuebraLinhaNFCe, NaoImprimirInfAdProdNFCe,
			// ExibirMensagens) go to this returned object, which is freed after the loop.
			Arquivo = (TConfig)(Arquivo.GerarObjeto());
			DM = global::DMDanfe.Units.DMDanfe.DM.cdsDet;
			// The upper bound is Length - 1, and a null det counts as length zero, giving a bound
			// of -1. The body then never runs: with three items, J takes 0, 1 and 2.
			for (J = 0; J <= (Dados.infNFe.det != null ? Dados.infNFe.det.Length : 0) - 1; J++ )
			{
				// Append opens a new record that stays in insert state until Post at the end of
				// this iteration. Every field assignment in between, including those made inside
				// GeraProdDI and the GeraProd* helpers, lands on this record.
				DM.Append();
				// Substring(3) keeps everything after the first three characters of Id; for
				// example "ABC123" becomes "123". This key ties the detail rows to their note. An
				// Id of exactly three characters gives an empty key. A shorter Id makes Substring
				// throw, and that happens outside the try that guards Post.
				DM.FieldByName("idNFe").Text = Dados.infNFe.Id.Substring(3);
				// seq is the zero-based position in det. It does not depend on nItem, so rows keep
				// a distinct, ordered value even if two items carry the same nItem text.
				DM.FieldByName("seq").Text = J.ToString();
				DM.FieldByName("nItem").Text = Dados.infNFe.det[J].nItem;
				// MidStr is one-based, so this takes the first ten characters of infAdProd. After
				// UpperCase, the test matches the ten-character tag "<TOT.TRIB:" in any letter
				// case. A null or shorter text simply fails the comparison and goes to the else
				// branch.
				if ( Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].infAdProd, 1, 10)) == "<TOT.TRIB:" )
				{
					// The number lies between the first ':' and the first '>'. For
					// "<TOT.TRIB:12.34>Lot 5", Pos(":") is 10 and Pos(">") is 16. The call becomes
					// MidStr(s, 11, 16 - 10 - 1 = 5), which gives "12.34", and ConverteStrToFloat
					// turns that into the TotalImpostos value. The tag has no colon before
					// position 10, so the first ':' is always the tag's own.
					DM.FieldByName("TotalImpostos").AsFloat = ConverteStrToFloat(Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].infAdProd, Elrevia.Delphi.Units.System.Pos(":", Dados.infNFe.det[J].infAdProd) + 1, Elrevia.Delphi.Units.System.Pos(">", Dados.infNFe.det[J].infAdProd) - Elrevia.Delphi.Units.System.Pos(":", Dados.infNFe.det[J].infAdProd) - 1));
					// Removes the tag from the item in Dados itself, keeping only the text after
					// the first '>'. In the example above, infAdProd becomes "Lot 5". The columns
					// below, and any later reader of Dados, therefore see the text without the
					// tag. The length argument is the full text length, which is enough to reach
					// the end of the string.
					Dados.infNFe.det[J].infAdProd = Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].infAdProd, Elrevia.Delphi.Units.System.Pos(">", Dados.infNFe.det[J].infAdProd) + 1, Dados.infNFe.det[J].infAdProd?.Length ?? 0);
				}
				else
				{
					// Without the tag, the total starts as the text "0.00". It can still be
					// replaced further down from imposto.vTotTrib when the item has a product
					// group.
					DM.FieldByName("TotalImpostos").Text = "0.00";
				}
				// ModeloNota "65" selects the QuebraLinhaNFCe marker; any other value, including
				// an empty one, uses QuebraLinha. The same test is repeated for the product name
				// below.
				if ( global::untClasseConfig.Units.untClasseConfig.ModeloNota == "65" )
				{
					// Every occurrence of the configured marker in the additional text becomes a
					// carriage return, so one stored string can hold several display lines. For
					// example, with a marker "|", "Lot 5|Exp 12" becomes two lines.
					DM.FieldByName("infAdProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Dados.infNFe.det[J].infAdProd, Arquivo.QuebraLinhaNFCe, "\r");
				}
				else
				{
					// Same replacement as the model 65 branch, but with the general QuebraLinha
					// marker taken from the configuration.
					DM.FieldByName("infAdProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Dados.infNFe.det[J].infAdProd, Arquivo.QuebraLinha, "\r");
				}
				// An item without prod keeps only the fields set so far: the key, seq, nItem,
				// TotalImpostos and infAdProd. All product and tax columns are skipped, and the
				// record is still posted below.
				if ( Dados.infNFe.det[J].prod != null )
				{
					DM.FieldByName("prod_cProd").Text = Dados.infNFe.det[J].prod.cProd;
					DM.FieldByName("prod_CEAN").Text = Dados.infNFe.det[J].prod.cEAN;
					// Only model 65 can merge the additional text into the product name. Every
					// other model stores xProd unchanged.
					if ( global::untClasseConfig.Units.untClasseConfig.ModeloNota == "65" )
					{
						// When the switch is on, the name stays alone. The additional text then
						// remains only in the infAdProd column filled above.
						if ( Arquivo.NaoImprimirInfAdProdNFCe )
						{
							DM.FieldByName("prod_xProd").Text = Dados.infNFe.det[J].prod.xProd;
						}
						else
						{
							// The name, one marker and the already converted infAdProd column are
							// joined, then the marker is replaced again. For xProd "Coffee" and
							// infAdProd "Lot 5", the result is "Coffee", a carriage return, then
							// "Lot 5". If infAdProd is empty, the name still ends with a trailing
							// carriage return. The second replacement is what turns the joining
							// marker itself into a line break.
							DM.FieldByName("prod_xProd").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(((Dados.infNFe.det[J].prod.xProd + Arquivo.QuebraLinhaNFCe) + DM.FieldByName("infAdProd").Text), Arquivo.QuebraLinhaNFCe, "\r");
						}
					}
					else
					{
						DM.FieldByName("prod_xProd").Text = Dados.infNFe.det[J].prod.xProd;
					}
					// A null NCM counts as length zero here, so it falls to the raw copy below
					// instead of failing.
					if ( (Dados.infNFe.det[J].prod.NCM?.Length ?? 0) == 8 )
					{
						// Splits the eight characters into groups of 4, 2 and 2 with one-based
						// MidStr. For example, "12345678" is stored as "1234.56.78".
						DM.FieldByName("prod_nCM").Text = Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].prod.NCM, 1, 4) + "." + Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].prod.NCM, 5, 2) + "." + Elrevia.Vcl.Units.StrUtils.MidStr(Dados.infNFe.det[J].prod.NCM, 7, 2);
					}
					else
					{
						// Any NCM that is not eight characters long, including an empty or null
						// one, is stored exactly as received.
						DM.FieldByName("prod_nCM").Text = Dados.infNFe.det[J].prod.NCM;
					}
					DM.FieldByName("prod_EXTIPI").Text = Dados.infNFe.det[J].prod.EXTIPI;
					DM.FieldByName("prod_CFOP").Text = Dados.infNFe.det[J].prod.CFOP;
					DM.FieldByName("prod_uCom").Text = Dados.infNFe.det[J].prod.uCom;
					// qCom feeds two columns, prod_qCom and prod_qComNFCe, through ValorDaNota.
					// Each call receives the target field and the raw source string, so both
					// columns start from the same value.
					ValorDaNota(DM.FieldByName("prod_qCom"), Dados.infNFe.det[J].prod.qCom);
					ValorDaNota(DM.FieldByName("prod_qComNFCe"), Dados.infNFe.det[J].prod.qCom);
					ValorDaNota(DM.FieldByName("prod_vUnCom"), Dados.infNFe.det[J].prod.vUnCom);
					// prod_vUnCom4Dec is filled as a float straight from ConverteStrToFloat. The
					// two neighbouring unit-price columns instead go through ValorDaNota, so the
					// three columns can differ in form while coming from the same vUnCom text.
					DM.FieldByName("prod_vUnCom4Dec").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].prod.vUnCom);
					ValorDaNota(DM.FieldByName("prod_vUnComNFCe"), Dados.infNFe.det[J].prod.vUnCom);
					// vProd, vSeg and vDesc are converted to floats. vFrete is copied as text, so
					// its column receives whatever string the item carries.
					DM.FieldByName("prod_vProd").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].prod.vProd);
					DM.FieldByName("prod_CEANTrib").Text = Dados.infNFe.det[J].prod.cEANTrib;
					DM.FieldByName("prod_uTrib").Text = Dados.infNFe.det[J].prod.uTrib;
					ValorDaNota(DM.FieldByName("prod_qTrib"), Dados.infNFe.det[J].prod.qTrib);
					ValorDaNota(DM.FieldByName("prod_vUnTrib"), Dados.infNFe.det[J].prod.vUnTrib);
					DM.FieldByName("prod_vFrete").Text = Dados.infNFe.det[J].prod.vFrete;
					DM.FieldByName("prod_vSeg").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].prod.vSeg);
					DM.FieldByName("prod_vDesc").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].prod.vDesc);
					// Called once per item, before the sub-group loop, with the item index J. It
					// shares the current cdsDet record opened by Append above.
					GeraProdDI(Dados, J);
					// prod.Items may hold sub-groups of different classes. Each entry goes to the
					// helper matching its runtime type, together with both indexes J and I.
					// Entries of any other class are ignored, and a null Items array skips the
					// loop.
					for (I = 0; I <= (Dados.infNFe.det[J].prod.Items != null ? Dados.infNFe.det[J].prod.Items.Length : 0) - 1; I++ )
					{
						if ( Dados.infNFe.det[J].prod.Items[I] is TNFeInfNFeDetProdArma )
						{
							GeraProdArma(Dados, J, I);
						}
						else if ( Dados.infNFe.det[J].prod.Items[I] is TNFeInfNFeDetProdComb )
						{
							GeraProdComb(Dados, J, I);
						}
						else if ( Dados.infNFe.det[J].prod.Items[I] is TNFeInfNFeDetProdMed )
						{
							GeraProdMed(Dados, J, I);
						}
						else if ( Dados.infNFe.det[J].prod.Items[I] is TNFeInfNFeDetProdVeicProd )
						{
							GeraProdVeicProd(Dados, J, I);
						}
					}
					// A positive vTotTrib replaces the value taken from the infAdProd tag or the
					// "0.00" default. For example, a tag worth 12.34 and a vTotTrib of "15.00"
					// leave TotalImpostos at 15.0. A zero or negative value keeps the earlier one.
					// This line reads imposto directly, so the item must carry an imposto group.
					if ( ConverteStrToFloat(Dados.infNFe.det[J].imposto.vTotTrib) > 0.0 )
					{
						DM.FieldByName("TotalImpostos").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].imposto.vTotTrib);
					}
					// Starting object for ICMS, replaced when the scan below finds an ICMS entry.
					ICMS = new TNFeInfNFeDetImpostoICMS();
					// imposto.Items mixes ICMS, IPI and II objects. Each of the three scans walks
					// the whole array and picks out its own class with an is test. If several ICMS
					// entries exist, each one writes its columns in turn, so the last one decides
					// the shared summary columns.
					for (I = 0; I <= (Dados.infNFe.det[J].imposto.Items != null ? Dados.infNFe.det[J].imposto.Items.Length : 0) - 1; I++ )
					{
						if ( Dados.infNFe.det[J].imposto.Items[I] is TNFeInfNFeDetImpostoICMS )
						{
							ICMS = (TNFeInfNFeDetImpostoICMS)Dados.infNFe.det[J].imposto.Items[I];
							// ICMS.Item holds one situation group. The chain tests its runtime
							// type, and each branch writes that group's own columns plus the
							// common columns Base_ICMS, Aliq_ICMS, Valor_ICMS, CST_ICMS,
							// Orig_ICMS, Base_ICMSST and Valor_ICMSST. An Item of any unlisted
							// class writes none of them.
							if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS00 )
							{
								DM.FieldByName("imposto_ICMS_ICMS00_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS00_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS00_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS00_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS00_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS00_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).vICMS;
								// The summary columns repeat the group's base, rate, value, CST
								// and origin, so readers need not know which group filled the row.
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).vBC;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).vICMS;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).pICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS00)ICMS.Item).orig;
								// This group has no substitution values, so the two ST summary
								// columns are set to the text "0.00".
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS10 )
							{
								// Group 10 carries both a normal part and a substitution part. The
								// summary columns below take vBC/pICMS/vICMS for the normal part
								// and vBCST/vICMSST for the ST part.
								DM.FieldByName("imposto_ICMS_ICMS10_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS10_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS10_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS10_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS10_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS10_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vICMS;
								DM.FieldByName("imposto_ICMS_ICMS10_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMS10_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMS10_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMS10_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMS10_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMS10_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vICMSST;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS10)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS20 )
							{
								// Group 20 adds pRedBC to the normal fields. Its summary columns
								// follow the same pattern as group 00, with ST set to "0.00".
								DM.FieldByName("imposto_ICMS_ICMS20_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS20_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS20_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS20_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMS20_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS20_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS20_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).vICMS;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS20)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS30 )
							{
								// Group 30 has only substitution fields. The normal base, rate and
								// value summaries become "0.00", while the ST summaries come from
								// vBCST and vICMSST.
								DM.FieldByName("imposto_ICMS_ICMS30_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS30_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS30_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMS30_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMS30_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMS30_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMS30_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMS30_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).vICMSST;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS30)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS40 )
							{
								// Group 40 supplies only origin and CST. This branch does not
								// write Base_ICMS, Aliq_ICMS or Valor_ICMS, so those keep whatever
								// the new record already holds. Only the two ST summaries are set
								// to "0.00".
								DM.FieldByName("imposto_ICMS_ICMS40_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS40)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS40_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS40)ICMS.Item).CST;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS40)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS40)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS51 )
							{
								// Group 51 mirrors group 20's layout, with pRedBC and the normal
								// base, rate and value, and zeroes the ST summaries.
								DM.FieldByName("imposto_ICMS_ICMS51_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS51_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS51_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS51_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMS51_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS51_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS51_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).vICMS;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS51)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS60 )
							{
								// Group 60 carries retained values. vBCSTRet and vICMSSTRet go
								// into the columns named vBCST and vICMSST and also into the ST
								// summaries. The normal summaries are set to "0.00".
								DM.FieldByName("imposto_ICMS_ICMS60_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS60_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS60_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).vBCSTRet;
								DM.FieldByName("imposto_ICMS_ICMS60_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).vICMSSTRet;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).vBCSTRet;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS60)ICMS.Item).vICMSSTRet;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS70 )
							{
								// Group 70 has reduction on both parts. It writes the normal and
								// ST fields, and the summaries take vBC/pICMS/vICMS and
								// vBCST/vICMSST, as in group 10.
								DM.FieldByName("imposto_ICMS_ICMS70_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS70_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS70_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS70_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMS70_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS70_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS70_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vICMS;
								DM.FieldByName("imposto_ICMS_ICMS70_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMS70_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMS70_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMS70_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMS70_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMS70_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vICMSST;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS70)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMS90 )
							{
								// Group 90 has the same field set and the same summary mapping as
								// group 70.
								DM.FieldByName("imposto_ICMS_ICMS90_orig").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMS90_cST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMS90_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMS90_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMS90_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMS90_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMS90_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vICMS;
								DM.FieldByName("imposto_ICMS_ICMS90_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMS90_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMS90_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMS90_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMS90_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMS90_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vICMSST;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMS90)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSPart )
							{
								// The Part group adds pBCOp and UFST to the group 90 field set.
								// Its summary mapping matches group 90.
								DM.FieldByName("imposto_ICMS_ICMSPart_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSPart_cST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMSPart_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMSPart_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMSPart_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMSPart_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMSPart_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vICMS;
								DM.FieldByName("imposto_ICMS_ICMSPart_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMSPart_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMSPart_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMSPart_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMSPart_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMSPart_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vICMSST;
								DM.FieldByName("imposto_ICMS_ICMSPart_pBCOp").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pBCOp;
								DM.FieldByName("imposto_ICMS_ICMSPart_UFST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).UFST;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSPart)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSST )
							{
								// For the ST group, the retained base vBCSTRet goes both into
								// Base_ICMS and into Base_ICMSST. The rate and value summaries are
								// "0.00", and Valor_ICMSST takes vICMSSTRet.
								DM.FieldByName("imposto_ICMS_ICMSST_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSST_cST").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).CST;
								DM.FieldByName("imposto_ICMS_ICMSST_vBCSTRet").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vBCSTRet;
								DM.FieldByName("imposto_ICMS_ICMSST_vICMSSTRet").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vICMSSTRet;
								DM.FieldByName("imposto_ICMS_ICMSST_vBCSTDest").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vBCSTDest;
								DM.FieldByName("imposto_ICMS_ICMSST_vICMSSTDest").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vICMSSTDest;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vBCSTRet;
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).CST;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vBCSTRet;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSST)ICMS.Item).vICMSSTRet;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN101 )
							{
								// The Simples Nacional groups carry CSOSN in place of CST. It is
								// stored in the group's cSOSN column and also in CST_ICMS, so that
								// one summary column holds either code. Here vCredICMSSN goes into
								// the column named vCredICM, and every base, rate and value
								// summary is "0.00".
								DM.FieldByName("imposto_ICMS_ICMSSN101_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN101_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).CSOSN;
								DM.FieldByName("imposto_ICMS_ICMSSN101_pCredSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).pCredSN;
								DM.FieldByName("imposto_ICMS_ICMSSN101_vCredICM").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).vCredICMSSN;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN101)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN102 )
							{
								// Group SN102 has only origin and CSOSN, so all five numeric
								// summaries are set to "0.00".
								DM.FieldByName("imposto_ICMS_ICMSSN102_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN102)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN102_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN102)ICMS.Item).CSOSN;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN102)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN102)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = "0.00";
								DM.FieldByName("Valor_ICMSST").Text = "0.00";
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN201 )
							{
								// Group SN201 has ST fields and credit fields. The normal
								// summaries are "0.00", and the ST summaries come from vBCST and
								// vICMSST.
								DM.FieldByName("imposto_ICMS_ICMSSN201_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN201_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).CSOSN;
								DM.FieldByName("imposto_ICMS_ICMSSN201_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).vICMSST;
								DM.FieldByName("imposto_ICMS_ICMSSN201_pCredSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).pCredSN;
								DM.FieldByName("imposto_ICMS_ICMSSN201_vCredICM").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).vCredICMSSN;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN201)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN202 )
							{
								// Group SN202 matches SN201 without the credit fields. The summary
								// handling is the same.
								DM.FieldByName("imposto_ICMS_ICMSSN202_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN202_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).CSOSN;
								DM.FieldByName("imposto_ICMS_ICMSSN202_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN202_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMSSN202_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN202_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN202_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMSSN202_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).vICMSST;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN202)ICMS.Item).vICMSST;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN500 )
							{
								// In group SN500, retained values are written to the columns named
								// vBCSTRet and vICMSST, and the ST summaries come from the
								// retained pair. The normal summaries are "0.00".
								DM.FieldByName("imposto_ICMS_ICMSSN500_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN500_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).CSOSN;
								DM.FieldByName("imposto_ICMS_ICMSSN500_vBCSTRet").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).vBCSTRet;
								DM.FieldByName("imposto_ICMS_ICMSSN500_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).vICMSSTRet;
								DM.FieldByName("Base_ICMS").Text = "0.00";
								DM.FieldByName("Aliq_ICMS").Text = "0.00";
								DM.FieldByName("Valor_ICMS").Text = "0.00";
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).vBCSTRet;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN500)ICMS.Item).vICMSSTRet;
							}
							else if ( ICMS.Item is TNFeInfNFeDetImpostoICMSICMSSN900 )
							{
								// Group SN900 is the only Simples Nacional group with a normal
								// base, rate and value. Those fill the normal summaries here
								// instead of "0.00", and the ST summaries come from vBCST and
								// vICMSST.
								DM.FieldByName("imposto_ICMS_ICMSSN900_orig").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).orig;
								DM.FieldByName("imposto_ICMS_ICMSSN900_cSOSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).CSOSN;
								DM.FieldByName("imposto_ICMS_ICMSSN900_modBC").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).modBC;
								DM.FieldByName("imposto_ICMS_ICMSSN900_vBC").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vBC;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pRedBC").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pRedBC;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pICMS;
								DM.FieldByName("imposto_ICMS_ICMSSN900_vICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vICMS;
								DM.FieldByName("imposto_ICMS_ICMSSN900_modBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).modBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pMVAST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pMVAST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pRedBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pRedBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_vBCST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vBCST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pICMSST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_vICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vICMSST;
								DM.FieldByName("imposto_ICMS_ICMSSN900_pCredSN").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pCredSN;
								DM.FieldByName("imposto_ICMS_ICMSSN900_vCredICM").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vCredICMSSN;
								DM.FieldByName("Base_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vBC;
								DM.FieldByName("Aliq_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).pICMS;
								DM.FieldByName("Valor_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vICMS;
								DM.FieldByName("CST_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).CSOSN;
								DM.FieldByName("Orig_ICMS").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).orig;
								DM.FieldByName("Base_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vBCST;
								DM.FieldByName("Valor_ICMSST").Text = ((TNFeInfNFeDetImpostoICMSICMSSN900)ICMS.Item).vICMSST;
							}
						}
					}
					ICMS.Free();
					// Every IPI column is preset, so a row without an IPI group still shows empty
					// codes and "0.00" amounts. cNPJProd is also preset to "0.00". The scan below
					// overwrites only what a group actually carries.
					DM.FieldByName("imposto_IPI_cNPJProd").Text = "0.00";
					DM.FieldByName("imposto_IPI_cSelo").Text = "";
					DM.FieldByName("imposto_IPI_qSelo").Text = "0.00";
					DM.FieldByName("imposto_IPI_cEnq").Text = "";
					DM.FieldByName("imposto_IPI_IPINT_cST").Text = "";
					DM.FieldByName("imposto_IPI_IPITrib_cST").Text = "";
					DM.FieldByName("imposto_IPI_IPITrib_vBC").Text = "0.00";
					DM.FieldByName("imposto_IPI_IPITrib_qUnid").Text = "0.00";
					DM.FieldByName("imposto_IPI_IPITrib_vUnid").Text = "0.00";
					DM.FieldByName("imposto_IPI_IPITrib_pIPI").Text = "0.00";
					DM.FieldByName("imposto_IPI_IPITrib_vIPI").Text = "0.00";

					TIpi IPI = new TIpi();
					// Same scan over imposto.Items as for ICMS, this time taking TIpi entries.
					// With several entries, later ones overwrite earlier ones.
					for (I = 0; I <= (Dados.infNFe.det[J].imposto.Items != null ? Dados.infNFe.det[J].imposto.Items.Length : 0) - 1; I++ )
					{
						if ( Dados.infNFe.det[J].imposto.Items[I] is TIpi )
						{
							IPI = (TIpi)Dados.infNFe.det[J].imposto.Items[I];
							DM.FieldByName("imposto_IPI_cNPJProd").Text = IPI.CNPJProd;
							DM.FieldByName("imposto_IPI_cSelo").Text = IPI.cSelo;
							DM.FieldByName("imposto_IPI_qSelo").Text = IPI.qSelo;
							DM.FieldByName("imposto_IPI_cEnq").Text = IPI.cEnq;
							// With a null Item, only the four header columns above change, and the
							// CST and amount columns keep their presets.
							if ( IPI.Item != null )
							{
								if ( IPI.Item is TIpiIPINT )
								{
									DM.FieldByName("imposto_IPI_IPINT_cST").Text = ((TIpiIPINT)IPI.Item).CST;
								}
								else if ( IPI.Item is TIpiIPITrib )
								{
									DM.FieldByName("imposto_IPI_IPITrib_cST").Text = ((TIpiIPITrib)IPI.Item).CST;
									// Items holds the values and ItemsElementName, read at the
									// same index K, names each one. For example, element tipIPI at
									// index 1 means that Items[1] is the rate. The loop length
									// comes from Items, so both arrays must be the same length.
									for (K = 0; K <= (((TIpiIPITrib)IPI.Item).Items != null ? ((TIpiIPITrib)IPI.Item).Items.Length : 0) - 1; K++ )
									{
										// Element names not listed here are skipped, and the
										// matching column keeps its "0.00" preset.
										switch ( ((TIpiIPITrib)IPI.Item).ItemsElementName[K] )
										{
											case TributacaoIPI.tivBC: 
												DM.FieldByName("imposto_IPI_IPITrib_vBC").Text = ((TIpiIPITrib)IPI.Item).Items[K];
												break;
											case TributacaoIPI.tiqUnid: 
												DM.FieldByName("imposto_IPI_IPITrib_qUnid").Text = ((TIpiIPITrib)IPI.Item).Items[K];
												break;
											case TributacaoIPI.tivUnid: 
												DM.FieldByName("imposto_IPI_IPITrib_vUnid").Text = ((TIpiIPITrib)IPI.Item).Items[K];
												break;
											case TributacaoIPI.tipIPI: 
												DM.FieldByName("imposto_IPI_IPITrib_pIPI").Text = ((TIpiIPITrib)IPI.Item).Items[K];
												break;
										}
									}
									// vIPI is read from its own property rather than from the
									// Items pair, so it is written whatever the choice arrays
									// contain.
									DM.FieldByName("imposto_IPI_IPITrib_vIPI").Text = ((TIpiIPITrib)IPI.Item).vIPI;
								}
							}
						}
					}
					IPI.Free();

					TNFeInfNFeDetImpostoII II = new TNFeInfNFeDetImpostoII();
					// II columns have no presets. When the item has no II entry, the four II
					// columns are left exactly as the new record holds them.
					for (I = 0; I <= (Dados.infNFe.det[J].imposto.Items != null ? Dados.infNFe.det[J].imposto.Items.Length : 0) - 1; I++ )
					{
						if ( Dados.infNFe.det[J].imposto.Items[I] is TNFeInfNFeDetImpostoII )
						{
							II = (TNFeInfNFeDetImpostoII)Dados.infNFe.det[J].imposto.Items[I];
							DM.FieldByName("imposto_II_vBC").Text = II.vBC;
							DM.FieldByName("imposto_II_vDespAdu").Text = II.vDespAdu;
							DM.FieldByName("imposto_II_vII").Text = II.vII;
							DM.FieldByName("imposto_II_vIOF").Text = II.vIOF;
						}
					}

					// PIS holds one variant in Item. Each branch writes its own columns plus the
					// summary Valor_PIS, and a PISNT item sets the summary to "0.00". When PIS is
					// null or of another class, Valor_PIS is not written in this block.
					if ( Dados.infNFe.det[J].imposto.PIS != null )
					{
						if ( Dados.infNFe.det[J].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISAliq )
						{
							DM.FieldByName("imposto_PIS_PISAliq_cST").Text = ((TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[J].imposto.PIS.Item).CST;
							DM.FieldByName("imposto_PIS_PISAliq_vBC").Text = ((TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[J].imposto.PIS.Item).vBC;
							DM.FieldByName("imposto_PIS_PISAliq_pPIS").Text = ((TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[J].imposto.PIS.Item).pPIS;
							DM.FieldByName("imposto_PIS_PISAliq_vPIS").Text = ((TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
							DM.FieldByName("Valor_PIS").Text = ((TNFeInfNFeDetImpostoPISPISAliq)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
						}
						else if ( Dados.infNFe.det[J].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISNT )
						{
							DM.FieldByName("imposto_PIS_PISNT_cST").Text = ((TNFeInfNFeDetImpostoPISPISNT)Dados.infNFe.det[J].imposto.PIS.Item).CST;
							DM.FieldByName("Valor_PIS").Text = "0.00";
						}
						else if ( Dados.infNFe.det[J].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISOutr )
						{
							DM.FieldByName("imposto_PIS_PISOutr_cST").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).CST;
							// PISOutr uses the same paired Items/ItemsElementName layout as
							// IPITrib. Each element name decides which of the four columns
							// receives Items[I], and unlisted names are ignored.
							for (I = 0; I <= (((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items != null ? ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items.Length : 0) - 1; I++ )
							{
								switch ( ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).ItemsElementName[I] )
								{
									case TributacaoPIS.tppPIS: 
										DM.FieldByName("imposto_PIS_PISOutr_pPIS").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items[I];
										break;
									case TributacaoPIS.tpqBCProd: 
										DM.FieldByName("imposto_PIS_PISOutr_qBCProd").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items[I];
										break;
									case TributacaoPIS.tpvAliqProd: 
										DM.FieldByName("imposto_PIS_PISOutr_vAliqProd").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items[I];
										break;
									case TributacaoPIS.tpvBC: 
										DM.FieldByName("imposto_PIS_PISOutr_vBC").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).Items[I];
										break;
								}
							}
							DM.FieldByName("imposto_PIS_PISOutr_vPIS").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
							DM.FieldByName("Valor_PIS").Text = ((TNFeInfNFeDetImpostoPISPISOutr)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
						}
						else if ( Dados.infNFe.det[J].imposto.PIS.Item is TNFeInfNFeDetImpostoPISPISQtde )
						{
							DM.FieldByName("imposto_PIS_PISQtde_cST").Text = ((TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[J].imposto.PIS.Item).CST;
							DM.FieldByName("imposto_PIS_PISQtde_qBCProd").Text = ((TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[J].imposto.PIS.Item).qBCProd;
							DM.FieldByName("imposto_PIS_PISQtde_vAliqProd").Text = ((TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[J].imposto.PIS.Item).vAliqProd;
							DM.FieldByName("imposto_PIS_PISQtde_vPIS").Text = ((TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
							DM.FieldByName("Valor_PIS").Text = ((TNFeInfNFeDetImpostoPISPISQtde)Dados.infNFe.det[J].imposto.PIS.Item).vPIS;
						}
					}

					// PISST runs after PIS, so when present its vPIS replaces Valor_PIS. For
					// example, a PIS value of "1.65" with a PISST value of "0.50" leaves Valor_PIS
					// at "0.50". Its Items are decoded with the same element-name switch.
					if ( Dados.infNFe.det[J].imposto.PISST != null )
					{
						for (I = 0; I <= (Dados.infNFe.det[J].imposto.PISST.Items != null ? Dados.infNFe.det[J].imposto.PISST.Items.Length : 0) - 1; I++ )
						{
							switch ( Dados.infNFe.det[J].imposto.PISST.ItemsElementName[I] )
							{
								case TributacaoPIS.tppPIS: 
									DM.FieldByName("imposto_PISST_pPIS").Text = Dados.infNFe.det[J].imposto.PISST.Items[I];
									break;
								case TributacaoPIS.tpqBCProd: 
									DM.FieldByName("imposto_PISST_qBCProd").Text = Dados.infNFe.det[J].imposto.PISST.Items[I];
									break;
								case TributacaoPIS.tpvAliqProd: 
									DM.FieldByName("imposto_PISST_vAliqProd").Text = Dados.infNFe.det[J].imposto.PISST.Items[I];
									break;
								case TributacaoPIS.tpvBC: 
									DM.FieldByName("imposto_PISST_vBC").Text = Dados.infNFe.det[J].imposto.PISST.Items[I];
									break;
							}
						}
						DM.FieldByName("imposto_PISST_vPIS").Text = Dados.infNFe.det[J].imposto.PISST.vPIS;
						DM.FieldByName("Valor_PIS").Text = Dados.infNFe.det[J].imposto.PISST.vPIS;
					}

					// COFINS follows the PIS pattern: one variant in Item, its own columns, and
					// the summary Valor_COFINS, set to "0.00" for the COFINSNT variant.
					if ( Dados.infNFe.det[J].imposto.COFINS != null )
					{
						if ( Dados.infNFe.det[J].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSAliq )
						{
							DM.FieldByName("imposto_COFINS_COFINSAliq_cST").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[J].imposto.COFINS.Item).CST;
							DM.FieldByName("imposto_COFINS_COFINSAliq_vBC").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[J].imposto.COFINS.Item).vBC;
							DM.FieldByName("imposto_COFINS_COFINSAliq_pCOF").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[J].imposto.COFINS.Item).pCOFINS;
							DM.FieldByName("imposto_COFINS_COFINSAliq_vCOF").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
							DM.FieldByName("Valor_COFINS").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSAliq)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
						}
						else if ( Dados.infNFe.det[J].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSNT )
						{
							DM.FieldByName("imposto_COFINS_COFINSNT_cST").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSNT)Dados.infNFe.det[J].imposto.COFINS.Item).CST;
							DM.FieldByName("Valor_COFINS").Text = "0.00";
						}
						else if ( Dados.infNFe.det[J].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSOutr )
						{
							DM.FieldByName("imposto_COFINS_COFINSOutr_cST").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).CST;
							// The COFINSOutr values come as parallel arrays. The element name at
							// each index picks the column, and values with unlisted names are
							// dropped.
							for (I = 0; I <= (((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items != null ? ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items.Length : 0) - 1; I++ )
							{
								switch ( ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).ItemsElementName[I] )
								{
									case TributacaoCOFINS.tcpCOFINS: 
										DM.FieldByName("imposto_COFINS_COFINSOutr_pCOF").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items[I];
										break;
									case TributacaoCOFINS.tcqBCProd: 
										DM.FieldByName("imposto_COFINS_COFINSOutr_qBCP").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items[I];
										break;
									case TributacaoCOFINS.tcvAliqProd: 
										DM.FieldByName("imposto_COFINS_COFINSOutr_vAliq").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items[I];
										break;
									case TributacaoCOFINS.tcvBC: 
										DM.FieldByName("imposto_COFINS_COFINSOutr_vBC").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).Items[I];
										break;
								}
							}
							DM.FieldByName("imposto_COFINS_COFINSOutr_vCOF").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
							DM.FieldByName("Valor_COFINS").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
						}
						else if ( Dados.infNFe.det[J].imposto.COFINS.Item is TNFeInfNFeDetImpostoCOFINSCOFINSQtde )
						{
							DM.FieldByName("imposto_COFINS_COFINSQtde_cST").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[J].imposto.COFINS.Item).CST;
							DM.FieldByName("imposto_COFINS_COFINSQtde_qBCP").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[J].imposto.COFINS.Item).qBCProd;
							DM.FieldByName("imposto_COFINS_COFINSQtde_vAliq").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[J].imposto.COFINS.Item).vAliqProd;
							DM.FieldByName("imposto_COFINS_COFINSQtde_vCOF").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
							DM.FieldByName("Valor_COFINS").Text = ((TNFeInfNFeDetImpostoCOFINSCOFINSQtde)Dados.infNFe.det[J].imposto.COFINS.Item).vCOFINS;
						}
					}

					// COFINSST is read after COFINS, so when present its vCOFINS overwrites
					// Valor_COFINS, the same way PISST does for Valor_PIS.
					if ( Dados.infNFe.det[J].imposto.COFINSST != null )
					{
						for (I = 0; I <= (Dados.infNFe.det[J].imposto.COFINSST.Items != null ? Dados.infNFe.det[J].imposto.COFINSST.Items.Length : 0) - 1; I++ )
						{
							switch ( Dados.infNFe.det[J].imposto.COFINSST.ItemsElementName[I] )
							{
								case TributacaoCOFINS.tcpCOFINS: 
									DM.FieldByName("imposto_COFINS_COFINSST_pCOFINS").Text = Dados.infNFe.det[J].imposto.COFINSST.Items[I];
									break;
								case TributacaoCOFINS.tcqBCProd: 
									DM.FieldByName("imposto_COFINS_COFINSST_qBCProd").Text = Dados.infNFe.det[J].imposto.COFINSST.Items[I];
									break;
								case TributacaoCOFINS.tcvAliqProd: 
									DM.FieldByName("imposto_COFINS_COFINSST_vAliq").Text = Dados.infNFe.det[J].imposto.COFINSST.Items[I];
									break;
								case TributacaoCOFINS.tcvBC: 
									DM.FieldByName("imposto_COFINS_COFINSST_vBC").Text = Dados.infNFe.det[J].imposto.COFINSST.Items[I];
									break;
							}
						}
						DM.FieldByName("imposto_COFINS_COFINSST_vCOFINS").Text = Dados.infNFe.det[J].imposto.COFINSST.vCOFINS;
						DM.FieldByName("Valor_COFINS").Text = Dados.infNFe.det[J].imposto.COFINSST.vCOFINS;
					}
					// The IBS/CBS columns are reset to an empty class code and 0.0 before reading,
					// so a row without the group still has defined values.
					DM.FieldByName("prod_cClassTrib").Text = "";
					DM.FieldByName("imposto_IBSCBS_vBC").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_pCBS").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_vCBS").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_pIBSUF").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_vIBSUF").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_pIBSMun").AsFloat = 0.0;
					DM.FieldByName("imposto_IBSCBS_vIBSMun").AsFloat = 0.0;
					// cClassTrib is copied whenever the group exists. The amounts are copied only
					// when Item is a TCIBS, so any other Item class leaves all seven numbers at
					// 0.0.
					if ( Dados.infNFe.det[J].imposto.IBSCBS != null )
					{
						DM.FieldByName("prod_cClassTrib").Text = Dados.infNFe.det[J].imposto.IBSCBS.cClassTrib;
						if ( Dados.infNFe.det[J].imposto.IBSCBS.Item is TCIBS )
						{
							DM.FieldByName("imposto_IBSCBS_vBC").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).vBC);
							// gCBS, gIBSUF and gIBSMun are each optional. A missing subgroup
							// leaves its rate and value pair at 0.0, while the ones present are
							// still copied.
							if ( ((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gCBS != null )
							{
								DM.FieldByName("imposto_IBSCBS_pCBS").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gCBS.pCBS);
								DM.FieldByName("imposto_IBSCBS_vCBS").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gCBS.vCBS);
							}
							if ( ((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSUF != null )
							{
								DM.FieldByName("imposto_IBSCBS_pIBSUF").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSUF.pIBSUF);
								DM.FieldByName("imposto_IBSCBS_vIBSUF").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSUF.vIBSUF);
							}
							if ( ((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSMun != null )
							{
								DM.FieldByName("imposto_IBSCBS_pIBSMun").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSMun.pIBSMun);
								DM.FieldByName("imposto_IBSCBS_vIBSMun").AsFloat = ConverteStrToFloat(((TCIBS)Dados.infNFe.det[J].imposto.IBSCBS.Item).gIBSMun.vIBSMun);
							}
						}
					}
					// The IS columns also start at 0.0. Only a non-null ISRT replaces them, with
					// its base, rate and value converted to floats.
					DM.FieldByName("imposto_IS_vBCIS").AsFloat = 0.0;
					DM.FieldByName("imposto_IS_pIS").AsFloat = 0.0;
					DM.FieldByName("imposto_IS_vIS").AsFloat = 0.0;
					if ( Dados.infNFe.det[J].imposto.ISRT != null )
					{
						DM.FieldByName("imposto_IS_vBCIS").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].imposto.ISRT.vBCIS);
						DM.FieldByName("imposto_IS_pIS").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].imposto.ISRT.pIS);
						DM.FieldByName("imposto_IS_vIS").AsFloat = ConverteStrToFloat(Dados.infNFe.det[J].imposto.ISRT.vIS);
					}

					// This block runs after the IPI scan, so a returned-goods group overrides the
					// IPITrib rate and value columns. pIPI receives the return percentage pDevol,
					// and vIPI starts at "0.00".
					if ( Dados.infNFe.det[J].impostoDevol != null )
					{
						DM.FieldByName("imposto_IPI_IPITrib_pIPI").Text = Dados.infNFe.det[J].impostoDevol.pDevol;
						DM.FieldByName("imposto_IPI_IPITrib_vIPI").Text = "0.00";
						if ( Dados.infNFe.det[J].impostoDevol.IPI != null )
						{
							// The returned IPI value is used only when impostoDevol has an IPI
							// subgroup; otherwise vIPI stays "0.00".
							DM.FieldByName("imposto_IPI_IPITrib_vIPI").Text = Dados.infNFe.det[J].impostoDevol.IPI.vIPIDevol;
						}
					}
				}
				// Only Post is guarded. Exceptions thrown while filling fields are not caught here
				// and leave the method before Arquivo is freed.
				try
				{
					DM.Post();
				}
				catch ( System.Exception E )
				{
					// When ExibirMensagens is off, a failed Post is silent. In both cases the loop
					// carries on to the next item, so a run can end with fewer rows than det has
					// entries.
					if ( Arquivo.ExibirMensagens )
					{
                        System.Windows.Forms.MessageBox.Show(E.Message);
					}
				}
			} // J percorre o det
			// Releases the configuration object from GerarObjeto. This line is reached only when
			// the loop finishes without an uncaught exception.
			Arquivo.Free();
		}

	}
}
