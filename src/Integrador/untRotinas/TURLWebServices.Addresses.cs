/*
 * Builds the full set of NFe and NFCe endpoint and consultation URLs for one combination of UF
 * code, Ambiente and TipoEmissao, and keeps them in fields behind read-only properties. All the
 * work happens in the three-argument constructor, in two passes. The first pass fills the NFe
 * fields. It sets the national endpoints from Ambiente alone, then takes either a TipoEmissao
 * override or a branch chosen by UF. The second pass copies the NFe service URLs into the NFCe
 * fields, then a second UF chain replaces some of them and sets the consultation pages. Inputs are
 * matched only on their leading characters, through the 1-based Copy helper and ordinal equality.
 */
namespace untRotinas
{

using Elrevia.Delphi;
using System;
using System.ComponentModel;

[TUnitName("untRotinas")]
public partial class TURLWebServices  {
    /// <summary>
    /// Backing fields for the properties below; each holds one URL or an empty string. They are
    /// internal, so other code in the same assembly can read or overwrite them directly, and the
    /// getters return whatever was last stored. After the three-argument constructor, every field
    /// except fNFCeConsultaQRCode holds a non-null string. fNFCeConsultaQRCode is assigned only
    /// inside UF branches of the NFCe chain, so for a UF that chain does not match it stays null.
    /// </summary>
    internal string fNFeAutorizacao, fNFeRetAutorizacao, fNFeInutilizacao, fNFeEvvoNextocolo, fNFeStatusServico, fCadConsultaCadastro, fRecepcaoEvento, fRecepcaoEventoAN, fNFeConsultaDest, fNFeDownloadNF, fNFeDistribuicaoDFe, fNFCeAutorizacao, fNFCeRetAutorizacao, fNFCeInutilizacao, fNFCeEvvoNextocolo, fNFCeStatusServico, fNFCeRecepcaoEvento, fNFCeConsultaPublica, fNFCeConsultaQRCode;
    
    /// <summary>
    /// Leaves every field at null, so each property returns null until something writes the fields.
    /// The three-argument constructor chains to this one before filling them in, so nothing set
    /// here survives into that path.
    /// </summary>
    public TURLWebServices() {
    }

    /// <summary>
    /// Gives Delphi-style 1-based substring behaviour: Index counts from 1, and Count is clipped to
    /// the characters that exist. Out-of-range requests therefore give a shorter or empty string
    /// instead of an exception. Every comparison in the constructor goes through it. For example,
    /// Copy("35", 1, 2) is "35", Copy("5", 1, 2) is "5", and Copy(null, 1, 1) is "".
    /// </summary>
    private static string Copy(string S, int Index, int Count) {
        // A null source or a Count of zero or less returns the empty string. That matches none of
        // the codes tested in the constructor, so a null Ambiente falls into the non-"1" branches
        // and a null UF falls into the final else of each chain.
        if (S == null || Count <= 0) {
            return "";
        }
        // An Index of zero or below is moved to the first character rather than rejected.
        // Copy("12", 0, 1) therefore returns "1", the same as Copy("12", 1, 1).
        if (Index < 1) {
            Index = 1;
        }
        // Starting past the end gives the empty string. This also covers an empty source: Index 1
        // exceeds Length 0, so Copy("", 1, 1) is "" before Substring is reached.
        if (Index > S.Length) {
            return "";
        }
        // Clips Count to the characters left from Index. For S = "5", Index 1, Count 2, the test
        // is 2 > 1 - 1 + 1 = 1, so Count becomes 1 and the result is "5". That one-character value
        // fails every two-character UF comparison.
        if (Count > S.Length - Index + 1) {
            Count = S.Length - Index + 1;
        }
        // Index - 1 turns the 1-based position into the 0-based start that Substring expects. The
        // checks above keep both start and length inside the string, so this call cannot run past
        // the end.
        return S.Substring(Index - 1, Count);
    }
    
    /// <summary>
    /// Fills every endpoint field from the three inputs. Only the first character of Ambiente and
    /// TipoEmissao and the first two characters of UF are compared, ordinally and case-sensitively.
    /// So "1 - x" counts as "1", but " 35" with a leading space does not match "35". Trace for UF
    /// "35", Ambiente "2", TipoEmissao "1": the national block takes the hom hosts, and TipoEmissao
    /// matches neither 6 nor 7. The UF chain reaches "35" and picks
    /// homologacao.nfe.fazenda.sp.gov.br. The NFCe chain then replaces the copied NFCe services
    /// with the homologacao.nfce.fazenda.sp.gov.br URLs.
    /// </summary>
    public TURLWebServices(string UF, string Ambiente, string TipoEmissao) : this() {
        // These empty strings are the defaults for any branch below that does not assign a field.
        // The TipoEmissao 7 branch never sets fNFeInutilizacao, and neither TipoEmissao branch
        // sets fCadConsultaCadastro, so those keep "" from here. fRecepcaoEventoAN,
        // fNFeConsultaDest, fNFeDownloadNF and fNFeDistribuicaoDFe need no default, because the
        // next test assigns them on both of its paths.
        this.fNFeAutorizacao = "";
        this.fNFeRetAutorizacao = "";
        this.fNFeInutilizacao = "";
        this.fNFeEvvoNextocolo = "";
        this.fNFeStatusServico = "";
        this.fNFCeConsultaPublica = "";
        this.fCadConsultaCadastro = "";
        this.fRecepcaoEvento = "";
        // The four national endpoints depend on Ambiente alone and are set before any UF logic.
        // Afterwards, only the UF 43 branch touches two of them, setting fNFeConsultaDest and
        // fNFeDownloadNF to "". That only works because the branch runs after this block; moving
        // this block below the UF chain would undo it. fRecepcaoEventoAN and fNFeDistribuicaoDFe
        // keep whatever is chosen here.
        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
            this.fRecepcaoEventoAN = "https://www.nfe.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
            this.fNFeConsultaDest = "https://www.nfe.fazenda.gov.br/NFeConsultaDest/NFeConsultaDest.asmx";
            this.fNFeDownloadNF = "https://www.nfe.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx";
            this.fNFeDistribuicaoDFe = "https://www1.nfe.fazenda.gov.br/NFeDistribuicaoDFe/NFeDistribuicaoDFe.asmx";
        }
        else {
            // Any Ambiente whose first character is not "1" lands here, including null, empty, or
            // any other digit. These four URLs use the hom and hom1 host names instead of www and
            // www1.
            this.fRecepcaoEventoAN = "https://hom1.nfe.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
            this.fNFeConsultaDest = "https://hom.nfe.fazenda.gov.br/NFeConsultaDest/NFeConsultaDest.asmx";
            this.fNFeDownloadNF = "https://hom.nfe.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx";
            this.fNFeDistribuicaoDFe = "https://hom1.nfe.fazenda.gov.br/NFeDistribuicaoDFe/NFeDistribuicaoDFe.asmx";
        }
        // A TipoEmissao starting with "6" or "7" decides the NFe fields on its own, and the UF
        // chain below is skipped. UF makes no difference to the NFe services in these two cases.
        // The NFCe chain after the nested ifs still tests UF, so NFCe service fields can still
        // differ from the NFe ones. For example, TipoEmissao "6" with UF "29" gives NFe
        // sefazvirtual URLs but NFCe svrs URLs.
        if (string.CompareOrdinal(Copy(TipoEmissao, 1, 1), "6") == 0) {
            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                // The six production sefazvirtual URLs here are the same strings the UF 21
                // production branch assigns further down. An edit to one set needs the matching
                // edit in the other to keep the two cases equal.
                this.fNFeAutorizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx";
                this.fNFeRetAutorizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                this.fNFeInutilizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx";
                this.fNFeEvvoNextocolo = "https://www.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                this.fNFeStatusServico = "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx";
                this.fRecepcaoEvento = "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
            }
            else {
                // Homologation counterpart on the hom.sefazvirtual host. fCadConsultaCadastro is
                // not assigned on either side of this branch, so it stays at the empty default
                // whenever TipoEmissao starts with "6".
                this.fNFeAutorizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx";
                this.fNFeRetAutorizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                this.fNFeInutilizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx";
                this.fNFeEvvoNextocolo = "https://hom.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                this.fNFeStatusServico = "https://hom.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx";
                this.fRecepcaoEvento = "https://hom.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
            }
        }
        else {
            // TipoEmissao 7 points at the svrs.rs.gov.br hosts. Only five fields are assigned
            // here, so fNFeInutilizacao and fCadConsultaCadastro keep the "" set at the start of
            // the constructor. The NFeEvvoNextocolo field gets the NfeConsulta4 path on these
            // hosts, like the svrs default branch further down.
            if (string.CompareOrdinal(Copy(TipoEmissao, 1, 1), "7") == 0) {
                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                    this.fNFeAutorizacao = "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                    this.fNFeRetAutorizacao = "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                    this.fNFeEvvoNextocolo = "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                    this.fNFeStatusServico = "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                    this.fRecepcaoEvento = "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                }
                else {
                    this.fNFeAutorizacao = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                    this.fNFeRetAutorizacao = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                    this.fNFeEvvoNextocolo = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                    this.fNFeStatusServico = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                    this.fRecepcaoEvento = "https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                }
            }
            else {
                // From here on, UF chooses the NFe endpoints. Its first two characters are tested
                // against one code per branch, and the final else takes every value not listed.
                // The codes are all distinct, so the order of the tests does not change any
                // result. A new code only has to be placed somewhere before that final else.
                if (string.CompareOrdinal(Copy(UF, 1, 2), "13") == 0) {
                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                        // For UF 13 in production, all seven UF-dependent NFe fields are set to
                        // "". Their properties return empty strings, and the NFCe copy later
                        // starts from these empty values too, because the NFCe branch for 13 adds
                        // only consultation pages.
                        this.fNFeAutorizacao = "";
                        this.fNFeRetAutorizacao = "";
                        this.fNFeInutilizacao = "";
                        this.fNFeEvvoNextocolo = "";
                        this.fNFeStatusServico = "";
                        this.fCadConsultaCadastro = "";
                        this.fRecepcaoEvento = "";
                    }
                    else {
                        // Homologation for UF 13 uses service paths without an .asmx suffix on
                        // homnfe.sefaz.am.gov.br. fCadConsultaCadastro is set to "" explicitly,
                        // the same value it already had.
                        this.fNFeAutorizacao = "https://homnfe.sefaz.am.gov.br/services2/services/NfeAutorizacao4";
                        this.fNFeRetAutorizacao = "https://homnfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao4";
                        this.fNFeInutilizacao = "https://homnfe.sefaz.am.gov.br/services2/services/NfeInutilizacao4";
                        this.fNFeEvvoNextocolo = "https://homnfe.sefaz.am.gov.br/services2/services/NfeConsulta4";
                        this.fNFeStatusServico = "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico4";
                        this.fCadConsultaCadastro = "";
                        this.fRecepcaoEvento = "https://homnfe.sefaz.am.gov.br/services2/services/RecepcaoEvento4";
                    }
                }
                else {
                    // UF 29 assigns all seven NFe services, including CadConsultaCadastro4, on the
                    // nfe and hnfe hosts. Its NFCe service URLs are replaced later by the
                    // svrs.rs.gov.br NFCe hosts, so NFe and NFCe services differ for this UF.
                    if (string.CompareOrdinal(Copy(UF, 1, 2), "29") == 0) {
                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                            this.fNFeAutorizacao = "https://nfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx";
                            this.fNFeRetAutorizacao = "https://nfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                            this.fNFeInutilizacao = "https://nfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx";
                            this.fNFeEvvoNextocolo = "https://nfe.sefaz.ba.gov.br/webservices/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                            this.fNFeStatusServico = "https://nfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx";
                            this.fCadConsultaCadastro = "https://nfe.sefaz.ba.gov.br/webservices/CadConsultaCadastro4/CadConsultaCadastro4.asmx";
                            this.fRecepcaoEvento = "https://nfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
                        }
                        else {
                            this.fNFeAutorizacao = "https://hnfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx";
                            this.fNFeRetAutorizacao = "https://hnfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                            this.fNFeInutilizacao = "https://hnfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx";
                            this.fNFeEvvoNextocolo = "https://hnfe.sefaz.ba.gov.br/webservices/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                            this.fNFeStatusServico = "https://hnfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx";
                            this.fCadConsultaCadastro = "https://hnfe.sefaz.ba.gov.br/webservices/CadConsultaCadastro4/CadConsultaCadastro4.asmx";
                            this.fRecepcaoEvento = "https://hnfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
                        }
                    }
                    else {
                        // UF 23 uses /nfe4/services/ paths without a suffix. The production and
                        // homologation hosts differ only by the added "h" in nfeh.
                        if (string.CompareOrdinal(Copy(UF, 1, 2), "23") == 0) {
                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                this.fNFeAutorizacao = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4";
                                this.fNFeRetAutorizacao = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeRetAutorizacao4";
                                this.fNFeInutilizacao = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeInutilizacao4";
                                this.fNFeEvvoNextocolo = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeEvvoNextocolo4";
                                this.fNFeStatusServico = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeStatusServico4";
                                this.fCadConsultaCadastro = "https://nfe.sefaz.ce.gov.br/nfe4/services/CadConsultaCadastro4";
                                this.fRecepcaoEvento = "https://nfe.sefaz.ce.gov.br/nfe4/services/NFeRecepcaoEvento4";
                            }
                            else {
                                this.fNFeAutorizacao = "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4";
                                this.fNFeRetAutorizacao = "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeRetAutorizacao4";
                                this.fNFeInutilizacao = "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeInutilizacao4";
                                this.fNFeEvvoNextocolo = "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeEvvoNextocolo4";
                                this.fNFeStatusServico = "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeStatusServico4";
                                // In homologation this UF sets both the cadastro and the event URL
                                // to "". RecepcaoEvento and the NFCeRecepcaoEvento copied from it
                                // both return empty, because the NFCe branch for 23 does not
                                // replace the event field.
                                this.fCadConsultaCadastro = "";
                                this.fRecepcaoEvento = "";
                            }
                        }
                        else {
                            // For UF 52, the NFCe chain later assigns the same six service URLs to
                            // the NFCe fields. An edit to this block needs the matching edit there
                            // to keep NFe and NFCe equal for this UF.
                            if (string.CompareOrdinal(Copy(UF, 1, 2), "52") == 0) {
                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                    this.fNFeAutorizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeAutorizacao4";
                                    this.fNFeRetAutorizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4";
                                    this.fNFeInutilizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeInutilizacao4";
                                    this.fNFeEvvoNextocolo = "https://nfe.sefaz.go.gov.br/nfe/services/NFeEvvoNextocolo4";
                                    this.fNFeStatusServico = "https://nfe.sefaz.go.gov.br/nfe/services/NFeStatusServico4";
                                    this.fCadConsultaCadastro = "https://nfe.sefaz.go.gov.br/nfe/services/CadConsultaCadastro4";
                                    this.fRecepcaoEvento = "https://nfe.sefaz.go.gov.br/nfe/services/NFeRecepcaoEvento4";
                                }
                                else {
                                    this.fNFeAutorizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4";
                                    this.fNFeRetAutorizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4";
                                    this.fNFeInutilizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeInutilizacao4";
                                    this.fNFeEvvoNextocolo = "https://homolog.sefaz.go.gov.br/nfe/services/NFeEvvoNextocolo4";
                                    this.fNFeStatusServico = "https://homolog.sefaz.go.gov.br/nfe/services/NFeStatusServico4";
                                    this.fCadConsultaCadastro = "https://homolog.sefaz.go.gov.br/nfe/services/CadConsultaCadastro4";
                                    this.fRecepcaoEvento = "https://homolog.sefaz.go.gov.br/nfe/services/NFeRecepcaoEvento4";
                                }
                            }
                            else {
                                // UF 31 sets every NFe service except CadConsultaCadastro, which
                                // is "" in both environments. Production and homologation differ
                                // only by the nfe and hnfe host prefix under /nfe2/services/.
                                if (string.CompareOrdinal(Copy(UF, 1, 2), "31") == 0) {
                                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                        this.fNFeAutorizacao = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4";
                                        this.fNFeRetAutorizacao = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4";
                                        this.fNFeInutilizacao = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4";
                                        this.fNFeEvvoNextocolo = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeEvvoNextocolo4";
                                        this.fNFeStatusServico = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4";
                                        this.fCadConsultaCadastro = "";
                                        this.fRecepcaoEvento = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4";
                                    }
                                    else {
                                        this.fNFeAutorizacao = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4";
                                        this.fNFeRetAutorizacao = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4";
                                        this.fNFeInutilizacao = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4";
                                        this.fNFeEvvoNextocolo = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeEvvoNextocolo4";
                                        this.fNFeStatusServico = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4";
                                        this.fCadConsultaCadastro = "";
                                        this.fRecepcaoEvento = "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4";
                                    }
                                }
                                else {
                                    // UF 50 uses /ws/ paths without a suffix on sefaz.ms.gov.br.
                                    // Its NFCe fields are later pointed at a different host,
                                    // nfce.fazenda.ms.gov.br, so the NFe and NFCe services of this
                                    // UF do not share a host.
                                    if (string.CompareOrdinal(Copy(UF, 1, 2), "50") == 0) {
                                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                            this.fNFeAutorizacao = "https://nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4";
                                            this.fNFeRetAutorizacao = "https://nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4";
                                            this.fNFeInutilizacao = "https://nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4";
                                            this.fNFeEvvoNextocolo = "https://nfe.sefaz.ms.gov.br/ws/NFeEvvoNextocolo4";
                                            this.fNFeStatusServico = "https://nfe.sefaz.ms.gov.br/ws/NFeStatusServico4";
                                            this.fCadConsultaCadastro = "https://nfe.sefaz.ms.gov.br/ws/CadConsultaCadastro4";
                                            this.fRecepcaoEvento = "https://nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4";
                                        }
                                        else {
                                            this.fNFeAutorizacao = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4";
                                            this.fNFeRetAutorizacao = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4";
                                            this.fNFeInutilizacao = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4";
                                            this.fNFeEvvoNextocolo = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeEvvoNextocolo4";
                                            this.fNFeStatusServico = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeStatusServico4";
                                            this.fCadConsultaCadastro = "https://hom.nfe.sefaz.ms.gov.br/ws/CadConsultaCadastro4";
                                            this.fRecepcaoEvento = "https://hom.nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4";
                                        }
                                    }
                                    else {
                                        // This state uses the nfews/v2 path. The protocol query
                                        // and event services are named NfeConsulta4 and
                                        // RecepcaoEvento4 here, not NFeEvvoNextocolo4 and
                                        // NFeRecepcaoEvento4.
                                        if (string.CompareOrdinal(Copy(UF, 1, 2), "51") == 0) {
                                            // Production and homologation differ only by host; the
                                            // /nfews/v2/services/ path and the service names are
                                            // identical in both.
                                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                this.fNFeAutorizacao = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4";
                                                this.fNFeRetAutorizacao = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4";
                                                this.fNFeInutilizacao = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4";
                                                this.fNFeEvvoNextocolo = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4";
                                                this.fNFeStatusServico = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4";
                                                this.fCadConsultaCadastro = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro4";
                                                this.fRecepcaoEvento = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4";
                                            }
                                            else {
                                                this.fNFeAutorizacao = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4";
                                                this.fNFeRetAutorizacao = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4";
                                                this.fNFeInutilizacao = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4";
                                                this.fNFeEvvoNextocolo = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4";
                                                this.fNFeStatusServico = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4";
                                                this.fCadConsultaCadastro = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro4";
                                                this.fRecepcaoEvento = "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4";
                                            }
                                        }
                                        else {
                                            // UF 26 keeps all seven NFe services under
                                            // /nfe-service/services/. Its NFCe service fields are
                                            // later switched to the svrs.rs.gov.br NFCe hosts,
                                            // while only its consultation pages stay on pe.gov.br.
                                            if (string.CompareOrdinal(Copy(UF, 1, 2), "26") == 0) {
                                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                    this.fNFeAutorizacao = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeAutorizacao4";
                                                    this.fNFeRetAutorizacao = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeRetAutorizacao4";
                                                    this.fNFeInutilizacao = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeInutilizacao4";
                                                    this.fNFeEvvoNextocolo = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeEvvoNextocolo4";
                                                    this.fNFeStatusServico = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeStatusServico4";
                                                    this.fCadConsultaCadastro = "https://nfe.sefaz.pe.gov.br/nfe-service/services/CadConsultaCadastro4";
                                                    this.fRecepcaoEvento = "https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeRecepcaoEvento4";
                                                }
                                                else {
                                                    this.fNFeAutorizacao = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeAutorizacao4";
                                                    this.fNFeRetAutorizacao = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeRetAutorizacao4";
                                                    this.fNFeInutilizacao = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeInutilizacao4";
                                                    this.fNFeEvvoNextocolo = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeEvvoNextocolo4";
                                                    this.fNFeStatusServico = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeStatusServico4";
                                                    this.fCadConsultaCadastro = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/CadConsultaCadastro4";
                                                    this.fRecepcaoEvento = "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeRecepcaoEvento4";
                                                }
                                            }
                                            else {
                                                // UF 41 uses the shortest path form: /nfe/ followed
                                                // directly by the service name on sefa.pr.gov.br.
                                                // The homologation host only adds a homologacao.
                                                // prefix.
                                                if (string.CompareOrdinal(Copy(UF, 1, 2), "41") == 0) {
                                                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                        this.fNFeAutorizacao = "https://nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4";
                                                        this.fNFeRetAutorizacao = "https://nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4";
                                                        this.fNFeInutilizacao = "https://nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4";
                                                        this.fNFeEvvoNextocolo = "https://nfe.sefa.pr.gov.br/nfe/NFeEvvoNextocolo4";
                                                        this.fNFeStatusServico = "https://nfe.sefa.pr.gov.br/nfe/NFeStatusServico4";
                                                        this.fCadConsultaCadastro = "https://nfe.sefa.pr.gov.br/nfe/CadConsultaCadastro4";
                                                        this.fRecepcaoEvento = "https://nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4";
                                                    }
                                                    else {
                                                        this.fNFeAutorizacao = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4";
                                                        this.fNFeRetAutorizacao = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4";
                                                        this.fNFeInutilizacao = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4";
                                                        this.fNFeEvvoNextocolo = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeEvvoNextocolo4";
                                                        this.fNFeStatusServico = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeStatusServico4";
                                                        this.fCadConsultaCadastro = "https://homologacao.nfe.sefa.pr.gov.br/nfe/CadConsultaCadastro4";
                                                        this.fRecepcaoEvento = "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4";
                                                    }
                                                }
                                                else {
                                                    // UF 43 is the one branch that also rewrites fields
                                                    // set by the national block: fNFeConsultaDest and
                                                    // fNFeDownloadNF become "" in both environments. Its
                                                    // cadastro service is on a separate cad. host in
                                                    // production, and homologation leaves it "".
                                                    if (string.CompareOrdinal(Copy(UF, 1, 2), "43") == 0) {
                                                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                            this.fNFeAutorizacao = "https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                            this.fNFeRetAutorizacao = "https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                            this.fNFeInutilizacao = "https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                            this.fNFeEvvoNextocolo = "https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                            this.fNFeStatusServico = "https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                            this.fRecepcaoEvento = "https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                            this.fNFeConsultaDest = "";
                                                            this.fNFeDownloadNF = "";
                                                            this.fCadConsultaCadastro = "https://cad.sefazrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro4.asmx";
                                                        }
                                                        else {
                                                            this.fNFeAutorizacao = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                            this.fNFeRetAutorizacao = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                            this.fNFeInutilizacao = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                            this.fNFeEvvoNextocolo = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                            this.fNFeStatusServico = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                            this.fRecepcaoEvento = "https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                            this.fNFeConsultaDest = "";
                                                            this.fNFeDownloadNF = "";
                                                            this.fCadConsultaCadastro = "";
                                                        }
                                                    }
                                                    else {
                                                        // UF 21 production uses exactly the sefazvirtual
                                                        // URLs of the TipoEmissao 6 branch. It does not
                                                        // assign fCadConsultaCadastro, so that keeps the ""
                                                        // default. Homologation assigns "" to it explicitly,
                                                        // which gives the same result.
                                                        if (string.CompareOrdinal(Copy(UF, 1, 2), "21") == 0) {
                                                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                this.fNFeAutorizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx";
                                                                this.fNFeRetAutorizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                                                                this.fNFeInutilizacao = "https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx";
                                                                this.fNFeEvvoNextocolo = "https://www.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                                                                this.fNFeStatusServico = "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx";
                                                                this.fRecepcaoEvento = "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
                                                            }
                                                            else {
                                                                this.fNFeAutorizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx";
                                                                this.fNFeRetAutorizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx";
                                                                this.fNFeInutilizacao = "https://hom.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx";
                                                                this.fNFeEvvoNextocolo = "https://hom.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx";
                                                                this.fNFeStatusServico = "https://hom.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx";
                                                                this.fRecepcaoEvento = "https://hom.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx";
                                                                this.fCadConsultaCadastro = "";
                                                            }
                                                        }
                                                        else {
                                                            // UF 35 uses flat, lowercase file names directly
                                                            // under /ws/ with no per-service folder. The
                                                            // NFeEvvoNextocolo field follows the same lowercase
                                                            // pattern as the others.
                                                            if (string.CompareOrdinal(Copy(UF, 1, 2), "35") == 0) {
                                                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                    this.fNFeAutorizacao = "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx";
                                                                    this.fNFeRetAutorizacao = "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx";
                                                                    this.fNFeInutilizacao = "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx";
                                                                    this.fNFeEvvoNextocolo = "https://nfe.fazenda.sp.gov.br/ws/nfeevvonextocolo4.asmx";
                                                                    this.fNFeStatusServico = "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx";
                                                                    this.fCadConsultaCadastro = "https://nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx";
                                                                    this.fRecepcaoEvento = "https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx";
                                                                }
                                                                else {
                                                                    this.fNFeAutorizacao = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx";
                                                                    this.fNFeRetAutorizacao = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx";
                                                                    this.fNFeInutilizacao = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx";
                                                                    this.fNFeEvvoNextocolo = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeevvonextocolo4.asmx";
                                                                    this.fNFeStatusServico = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx";
                                                                    this.fCadConsultaCadastro = "https://homologacao.nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx";
                                                                    this.fRecepcaoEvento = "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx";
                                                                }
                                                            }
                                                            else {
                                                                // Any UF not matched above lands here, including
                                                                // values shorter than two characters and null. For
                                                                // example, UF "3" gives a Copy result of "3", which
                                                                // equals no code. UF "15" and "22" also get these
                                                                // svrs.rs.gov.br NFe URLs, even though the NFCe
                                                                // chain gives them their own consultation pages.
                                                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                    this.fNFeAutorizacao = "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                                    this.fNFeRetAutorizacao = "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                                    this.fNFeInutilizacao = "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                                    this.fNFeEvvoNextocolo = "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                                    this.fNFeStatusServico = "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                                    this.fRecepcaoEvento = "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                                    // The production cadastro service is on the separate
                                                                    // cad.svrs.rs.gov.br host; in homologation this
                                                                    // field is "".
                                                                    this.fCadConsultaCadastro = "https://cad.svrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro4.asmx";
                                                                }
                                                                else {
                                                                    this.fNFeAutorizacao = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                                    this.fNFeRetAutorizacao = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                                    this.fNFeInutilizacao = "https://nfe-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                                    this.fNFeEvvoNextocolo = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                                    this.fNFeStatusServico = "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                                    this.fRecepcaoEvento = "https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                                    this.fCadConsultaCadastro = "";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Second pass: the NFCe service fields start as copies of the final NFe values, whichever
        // branch produced them, including the TipoEmissao 6 and 7 overrides. The chain below then
        // overwrites some or all of them by UF. A UF branch that assigns only consultation URLs
        // keeps these copies as its NFCe services.
        this.fNFCeAutorizacao = this.fNFeAutorizacao;
        this.fNFCeRetAutorizacao = this.fNFeRetAutorizacao;
        this.fNFCeInutilizacao = this.fNFeInutilizacao;
        this.fNFCeEvvoNextocolo = this.fNFeEvvoNextocolo;
        this.fNFCeStatusServico = this.fNFeStatusServico;
        // The NFCe event field copies fRecepcaoEvento, not fRecepcaoEventoAN; the national event
        // endpoint has no NFCe counterpart in this class.
        this.fNFCeRecepcaoEvento = this.fRecepcaoEvento;
        // UF 13 gets only consultation pages. Its NFCe service fields keep the copies above: empty
        // strings in production, the homnfe URLs in homologation, or the TipoEmissao 6 or 7 hosts
        // when one of those applied.
        if (string.CompareOrdinal(Copy(UF, 1, 2), "13") == 0) {
            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                this.fNFCeConsultaPublica = "http://sistemas.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp";
                // Every non-empty QRCode value assigned in this chain ends with "?", and none of
                // the ConsultaPublica values do, so query parameters can be appended directly
                // after a QRCode value.
                this.fNFCeConsultaQRCode = "http://sistemas.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp?";
            }
            else {
                this.fNFCeConsultaPublica = "http://homnfce.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp";
                this.fNFCeConsultaQRCode = "http://homnfce.sefaz.am.gov.br/nfceweb/consultarNFCe.jsp?";
            }
        }
        else {
            // UF 29 is the first case where NFCe and NFe services split. All six NFCe service
            // fields move to the nfce.svrs.rs.gov.br hosts, while both consultation pages stay on
            // ba.gov.br hosts.
            if (string.CompareOrdinal(Copy(UF, 1, 2), "29") == 0) {
                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                    this.fNFCeAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                    this.fNFCeRetAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                    this.fNFCeInutilizacao = "https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                    this.fNFCeEvvoNextocolo = "https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                    this.fNFCeStatusServico = "https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                    this.fNFCeRecepcaoEvento = "https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                    this.fNFCeConsultaPublica = "http://www.sefaz.ba.gov.br/nfce/consulta";
                    this.fNFCeConsultaQRCode = "http://nfe.sefaz.ba.gov.br/servicos/nfce/qrcode.aspx?";
                }
                else {
                    this.fNFCeAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                    this.fNFCeRetAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                    this.fNFCeInutilizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                    this.fNFCeEvvoNextocolo = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                    this.fNFCeStatusServico = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                    this.fNFCeRecepcaoEvento = "https://nfce-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                    this.fNFCeConsultaPublica = "http://hinternet.sefaz.ba.gov.br/nfce/consulta";
                    this.fNFCeConsultaQRCode = "http://hnfe.sefaz.ba.gov.br/servicos/nfce/qrcode.aspx?";
                }
            }
            else {
                // UF 23 sets only consultation pages: both are "" in production and use nfceh
                // hosts in homologation. Its NFCe service fields remain the NFe copies, so in
                // homologation NFCeRecepcaoEvento is "".
                if (string.CompareOrdinal(Copy(UF, 1, 2), "23") == 0) {
                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                        this.fNFCeConsultaPublica = "";
                        this.fNFCeConsultaQRCode = "";
                    }
                    else {
                        this.fNFCeConsultaPublica = "http://nfceh.sefaz.ce.gov.br/pages/ShowNFCe.html";
                        this.fNFCeConsultaQRCode = "http://nfceh.sefaz.ce.gov.br/pages/ShowNFCe.html?";
                    }
                }
                else {
                    // Assigns the same URLs the NFe chain chose for UF 52. For this UF, NFCe and
                    // NFe services are equal unless TipoEmissao 6 or 7 redirected the NFe fields,
                    // in which case the NFCe fields still end up on the go.gov.br hosts.
                    if (string.CompareOrdinal(Copy(UF, 1, 2), "52") == 0) {
                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                            this.fNFCeAutorizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeAutorizacao4";
                            this.fNFCeRetAutorizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4";
                            this.fNFCeInutilizacao = "https://nfe.sefaz.go.gov.br/nfe/services/NFeInutilizacao4";
                            this.fNFCeEvvoNextocolo = "https://nfe.sefaz.go.gov.br/nfe/services/NFeEvvoNextocolo4";
                            this.fNFCeStatusServico = "https://nfe.sefaz.go.gov.br/nfe/services/NFeStatusServico4";
                            this.fNFCeRecepcaoEvento = "https://nfe.sefaz.go.gov.br/nfe/services/NFeRecepcaoEvento4";
                            this.fNFCeConsultaPublica = "http://nfe.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe";
                            this.fNFCeConsultaQRCode = "http://nfe.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe?";
                        }
                        else {
                            this.fNFCeAutorizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4";
                            this.fNFCeRetAutorizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4";
                            this.fNFCeInutilizacao = "https://homolog.sefaz.go.gov.br/nfe/services/NFeInutilizacao4";
                            this.fNFCeEvvoNextocolo = "https://homolog.sefaz.go.gov.br/nfe/services/NFeEvvoNextocolo4";
                            this.fNFCeStatusServico = "https://homolog.sefaz.go.gov.br/nfe/services/NFeStatusServico4";
                            this.fNFCeRecepcaoEvento = "https://homolog.sefaz.go.gov.br/nfe/services/NFeRecepcaoEvento4";
                            this.fNFCeConsultaPublica = "http://homolog.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe";
                            this.fNFCeConsultaQRCode = "http://homolog.sefaz.go.gov.br/nfeweb/sites/nfce/danfeNFCe?";
                        }
                    }
                    else {
                        // UF 31 NFCe gets its own nfce and hnfce hosts under /nfce/services/,
                        // separate from the nfe2 NFe paths. The consultation pages are on
                        // portalsped hosts.
                        if (string.CompareOrdinal(Copy(UF, 1, 2), "31") == 0) {
                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                this.fNFCeAutorizacao = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeAutorizacao4";
                                this.fNFCeRetAutorizacao = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeRetAutorizacao4";
                                this.fNFCeInutilizacao = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeInutilizacao4";
                                this.fNFCeEvvoNextocolo = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeEvvoNextocolo4";
                                this.fNFCeStatusServico = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeStatusServico4";
                                this.fNFCeRecepcaoEvento = "https://nfce.fazenda.mg.gov.br/nfce/services/NFeRecepcaoEvento4";
                                this.fNFCeConsultaPublica = "https://portalsped.fazenda.mg.gov.br/portalnfce";
                                this.fNFCeConsultaQRCode = "https://portalsped.fazenda.mg.gov.br/portalnfce/sistema/qrcode.xhtml?";
                            }
                            else {
                                this.fNFCeAutorizacao = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeAutorizacao4";
                                this.fNFCeRetAutorizacao = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeRetAutorizacao4";
                                this.fNFCeInutilizacao = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeInutilizacao4";
                                this.fNFCeEvvoNextocolo = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeEvvoNextocolo4";
                                this.fNFCeStatusServico = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeStatusServico4";
                                this.fNFCeRecepcaoEvento = "https://hnfce.fazenda.mg.gov.br/nfce/services/NFeRecepcaoEvento4";
                                this.fNFCeConsultaPublica = "https://hportalsped.fazenda.mg.gov.br/portalnfce";
                                this.fNFCeConsultaQRCode = "https://portalsped.fazenda.mg.gov.br/portalnfce/sistema/qrcode.xhtml?";
                            }
                        }
                        else {
                            // UF 50 NFCe moves to the nfce.fazenda.ms.gov.br hosts. The
                            // consultation and QRCode strings are the same in both environments,
                            // so Ambiente only changes the service URLs here.
                            if (string.CompareOrdinal(Copy(UF, 1, 2), "50") == 0) {
                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                    this.fNFCeAutorizacao = "https://nfce.fazenda.ms.gov.br/ws/NFeAutorizacao4";
                                    this.fNFCeRetAutorizacao = "https://nfce.fazenda.ms.gov.br/ws/NFeRetAutorizacao4";
                                    this.fNFCeInutilizacao = "https://nfce.fazenda.ms.gov.br/ws/NFeInutilizacao4";
                                    this.fNFCeEvvoNextocolo = "https://nfce.fazenda.ms.gov.br/ws/NFeEvvoNextocolo4";
                                    this.fNFCeStatusServico = "https://nfce.fazenda.ms.gov.br/ws/NFeStatusServico4";
                                    this.fNFCeRecepcaoEvento = "https://nfce.fazenda.ms.gov.br/ws/NFeRecepcaoEvento4";
                                    this.fNFCeConsultaPublica = "http://www.dfe.ms.gov.br/nfce/qrcode";
                                    this.fNFCeConsultaQRCode = "http://www.dfe.ms.gov.br/nfce/qrcode?";
                                }
                                else {
                                    this.fNFCeAutorizacao = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeAutorizacao4";
                                    this.fNFCeRetAutorizacao = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeRetAutorizacao4";
                                    this.fNFCeInutilizacao = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeInutilizacao4";
                                    this.fNFCeEvvoNextocolo = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeEvvoNextocolo4";
                                    this.fNFCeStatusServico = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeStatusServico4";
                                    this.fNFCeRecepcaoEvento = "https://homologacao.nfce.fazenda.ms.gov.br/ws/NFeRecepcaoEvento4";
                                    this.fNFCeConsultaPublica = "http://www.dfe.ms.gov.br/nfce/qrcode";
                                    this.fNFCeConsultaQRCode = "http://www.dfe.ms.gov.br/nfce/qrcode?";
                                }
                            }
                            else {
                                // UF 51 NFCe uses the /nfcews/services/ path instead of the
                                // /nfews/v2/ path of its NFe branch. It keeps the NfeConsulta4 and
                                // RecepcaoEvento4 service names.
                                if (string.CompareOrdinal(Copy(UF, 1, 2), "51") == 0) {
                                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                        this.fNFCeAutorizacao = "https://nfce.sefaz.mt.gov.br/nfcews/services/NfeAutorizacao4";
                                        this.fNFCeRetAutorizacao = "https://nfce.sefaz.mt.gov.br/nfcews/services/NfeRetAutorizacao4";
                                        this.fNFCeInutilizacao = "https://nfce.sefaz.mt.gov.br/nfcews/services/NfeInutilizacao4";
                                        this.fNFCeEvvoNextocolo = "https://nfce.sefaz.mt.gov.br/nfcews/services/NfeConsulta4";
                                        this.fNFCeStatusServico = "https://nfce.sefaz.mt.gov.br/nfcews/services/NfeStatusServico4";
                                        this.fNFCeRecepcaoEvento = "https://nfce.sefaz.mt.gov.br/nfcews/services/RecepcaoEvento4";
                                        this.fNFCeConsultaPublica = "http://www.sefaz.mt.gov.br/nfce/consultanfce";
                                        this.fNFCeConsultaQRCode = "http://www.sefaz.mt.gov.br/nfce/consultanfce?";
                                    }
                                    else {
                                        this.fNFCeAutorizacao = "https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeAutorizacao4";
                                        this.fNFCeRetAutorizacao = "https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeRetAutorizacao4";
                                        this.fNFCeInutilizacao = "https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeInutilizacao4";
                                        this.fNFCeEvvoNextocolo = "https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeConsulta4";
                                        this.fNFCeStatusServico = "https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeStatusServico4";
                                        this.fNFCeRecepcaoEvento = "https://homologacao.sefaz.mt.gov.br/nfcews/services/RecepcaoEvento4";
                                        this.fNFCeConsultaPublica = "http://homologacao.sefaz.mt.gov.br/nfce/consultanfce";
                                        this.fNFCeConsultaQRCode = "http://homologacao.sefaz.mt.gov.br/nfce/consultanfce?";
                                    }
                                }
                                else {
                                    // UF 26 NFCe sends all services to the nfce.svrs.rs.gov.br
                                    // hosts, and only the consultation pages stay on pe.gov.br.
                                    // ConsultaPublica is the same string in both environments;
                                    // only the QRCode host changes.
                                    if (string.CompareOrdinal(Copy(UF, 1, 2), "26") == 0) {
                                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                            this.fNFCeAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                            this.fNFCeRetAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                            this.fNFCeInutilizacao = "https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                            this.fNFCeEvvoNextocolo = "https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                            this.fNFCeStatusServico = "https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                            this.fNFCeRecepcaoEvento = "https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                            this.fNFCeConsultaPublica = "http://nfce.sefaz.pe.gov.br/nfce/consulta";
                                            this.fNFCeConsultaQRCode = "http://nfce.sefaz.pe.gov.br/nfce/consulta?";
                                        }
                                        else {
                                            this.fNFCeAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                            this.fNFCeRetAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                            this.fNFCeInutilizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                            this.fNFCeEvvoNextocolo = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                            this.fNFCeStatusServico = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                            this.fNFCeRecepcaoEvento = "https://nfce-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                            this.fNFCeConsultaPublica = "http://nfce.sefaz.pe.gov.br/nfce/consulta";
                                            this.fNFCeConsultaQRCode = "http://nfcehomolog.sefaz.pe.gov.br/nfce/consulta?";
                                        }
                                    }
                                    else {
                                        // UF 41 NFCe has its own nfce. hosts under /nfce/. Both
                                        // consultation URLs are identical in production and
                                        // homologation.
                                        if (string.CompareOrdinal(Copy(UF, 1, 2), "41") == 0) {
                                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                this.fNFCeAutorizacao = "https://nfce.sefa.pr.gov.br/nfce/NFeAutorizacao4";
                                                this.fNFCeRetAutorizacao = "https://nfce.sefa.pr.gov.br/nfce/NFeRetAutorizacao4";
                                                this.fNFCeInutilizacao = "https://nfce.sefa.pr.gov.br/nfce/NFeInutilizacao4";
                                                this.fNFCeEvvoNextocolo = "https://nfce.sefa.pr.gov.br/nfce/NFeEvvoNextocolo4";
                                                this.fNFCeStatusServico = "https://nfce.sefa.pr.gov.br/nfce/NFeStatusServico4";
                                                this.fNFCeRecepcaoEvento = "https://nfce.sefa.pr.gov.br/nfce/NFeRecepcaoEvento4";
                                                this.fNFCeConsultaPublica = "http://www.fazenda.pr.gov.br";
                                                this.fNFCeConsultaQRCode = "http://www.fazenda.pr.gov.br/nfce/qrcode?";
                                            }
                                            else {
                                                this.fNFCeAutorizacao = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeAutorizacao4";
                                                this.fNFCeRetAutorizacao = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeRetAutorizacao4";
                                                this.fNFCeInutilizacao = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeInutilizacao4";
                                                this.fNFCeEvvoNextocolo = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeEvvoNextocolo4";
                                                this.fNFCeStatusServico = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeStatusServico4";
                                                this.fNFCeRecepcaoEvento = "https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeRecepcaoEvento4";
                                                this.fNFCeConsultaPublica = "http://www.fazenda.pr.gov.br";
                                                this.fNFCeConsultaQRCode = "http://www.fazenda.pr.gov.br/nfce/qrcode?";
                                            }
                                        }
                                        else {
                                            // UF 43 NFCe uses the nfce counterparts of the NFe
                                            // sefazrs hosts with the same paths. The consultation
                                            // URLs do not change with Ambiente.
                                            if (string.CompareOrdinal(Copy(UF, 1, 2), "43") == 0) {
                                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                    this.fNFCeAutorizacao = "https://nfce.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                    this.fNFCeRetAutorizacao = "https://nfce.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                    this.fNFCeInutilizacao = "https://nfce.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                    this.fNFCeEvvoNextocolo = "https://nfce.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                    this.fNFCeStatusServico = "https://nfce.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                    this.fNFCeRecepcaoEvento = "https://nfce.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                    this.fNFCeConsultaPublica = "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx";
                                                    this.fNFCeConsultaQRCode = "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx?";
                                                }
                                                else {
                                                    this.fNFCeAutorizacao = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                    this.fNFCeRetAutorizacao = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                    this.fNFCeInutilizacao = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                    this.fNFCeEvvoNextocolo = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                    this.fNFCeStatusServico = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                    this.fNFCeRecepcaoEvento = "https://nfce-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                    this.fNFCeConsultaPublica = "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx";
                                                    this.fNFCeConsultaQRCode = "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx?";
                                                }
                                            }
                                            else {
                                                // UF 21 sets only consultation pages. Its NFCe
                                                // services keep the sefazvirtual URLs copied from
                                                // the NFe fields, which TipoEmissao 6 also produces.
                                                if (string.CompareOrdinal(Copy(UF, 1, 2), "21") == 0) {
                                                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                        this.fNFCeConsultaPublica = "http://www.nfce.sefaz.ma.gov.br/portal/consultarNFCe.jsp";
                                                        this.fNFCeConsultaQRCode = "http://www.nfce.sefaz.ma.gov.br/portal/consultarNFCe.jsp?";
                                                    }
                                                    else {
                                                        this.fNFCeConsultaPublica = "http://www.hom.nfce.sefaz.ma.gov.br/portal/consultarNFCe.jsp";
                                                        this.fNFCeConsultaQRCode = "http://www.hom.nfce.sefaz.ma.gov.br/portal/consultarNFCe.jsp?";
                                                    }
                                                }
                                                else {
                                                    // UF 15 has no NFe branch of its own. Its NFe
                                                    // fields, and so the NFCe service copies kept here,
                                                    // come from the final svrs.rs.gov.br else of the
                                                    // first chain; this branch adds only the
                                                    // consultation pages.
                                                    if (string.CompareOrdinal(Copy(UF, 1, 2), "15") == 0) {
                                                        if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                            this.fNFCeConsultaPublica = "https://appnfc.sefa.pa.gov.br/portal/view/consultas/nfce/consultanfce.seam";
                                                            this.fNFCeConsultaQRCode = "https://appnfc.sefa.pa.gov.br/portal/view/consultas/nfce/nfceForm.seam?";
                                                        }
                                                        else {
                                                            this.fNFCeConsultaPublica = "https://appnfc.sefa.pa.gov.br/portal-homologacao/view/consultas/nfce/consultanfce.seam";
                                                            this.fNFCeConsultaQRCode = "https://appnfc.sefa.pa.gov.br/portal-homologacao/view/consultas/nfce/nfceForm.seam?";
                                                        }
                                                    }
                                                    else {
                                                        // UF 22 works like 15: its services come from the
                                                        // svrs default through the copy, and only its
                                                        // consultation pages are set here. Homologation is
                                                        // told apart by a -homologacao path segment instead
                                                        // of a different host.
                                                        if (string.CompareOrdinal(Copy(UF, 1, 2), "22") == 0) {
                                                            if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                this.fNFCeConsultaPublica = "http://webas.sefaz.pi.gov.br/nfceweb/consultarNFCe.jsf";
                                                                this.fNFCeConsultaQRCode = "http://webas.sefaz.pi.gov.br/nfceweb/consultarNFCe.jsf?";
                                                            }
                                                            else {
                                                                this.fNFCeConsultaPublica = "http://webas.sefaz.pi.gov.br/nfceweb-homologacao/consultarNFCe.jsf";
                                                                this.fNFCeConsultaQRCode = "http://webas.sefaz.pi.gov.br/nfceweb-homologacao/consultarNFCe.jsf?";
                                                            }
                                                        }
                                                        else {
                                                            // UF 35 NFCe has its own nfce.fazenda.sp.gov.br
                                                            // hosts with capitalised .asmx names, unlike the
                                                            // lowercase NFe file names chosen earlier for the
                                                            // same UF.
                                                            if (string.CompareOrdinal(Copy(UF, 1, 2), "35") == 0) {
                                                                if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                    this.fNFCeAutorizacao = "https://nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx";
                                                                    this.fNFCeRetAutorizacao = "https://nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx";
                                                                    this.fNFCeInutilizacao = "https://nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx";
                                                                    this.fNFCeEvvoNextocolo = "https://nfce.fazenda.sp.gov.br/ws/NFeEvvoNextocolo4.asmx";
                                                                    this.fNFCeStatusServico = "https://nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx";
                                                                    this.fNFCeRecepcaoEvento = "https://nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx";
                                                                    this.fNFCeConsultaPublica = "https://www.nfce.fazenda.sp.gov.br/consulta";
                                                                    this.fNFCeConsultaQRCode = "https://www.nfce.fazenda.sp.gov.br/qrcode?";
                                                                }
                                                                else {
                                                                    this.fNFCeAutorizacao = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx";
                                                                    this.fNFCeRetAutorizacao = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx";
                                                                    this.fNFCeInutilizacao = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx";
                                                                    this.fNFCeEvvoNextocolo = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeEvvoNextocolo4.asmx";
                                                                    this.fNFCeStatusServico = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx";
                                                                    this.fNFCeRecepcaoEvento = "https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx";
                                                                    this.fNFCeConsultaPublica = "https://www.homologacao.nfce.fazenda.sp.gov.br/consulta";
                                                                    this.fNFCeConsultaQRCode = "https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode?";
                                                                }
                                                            }
                                                            else {
                                                                // UF 33 is the last NFCe case, and no else follows
                                                                // it. Any other UF keeps the NFe copies as its NFCe
                                                                // services, the "" ConsultaPublica from the start of
                                                                // the constructor, and a null ConsultaQRCode. UF 33
                                                                // itself gets the svrs NFCe hosts and the same
                                                                // consultation strings in both environments.
                                                                if (string.CompareOrdinal(Copy(UF, 1, 2), "33") == 0) {
                                                                    if (string.CompareOrdinal(Copy(Ambiente, 1, 1), "1") == 0) {
                                                                        this.fNFCeAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                                        this.fNFCeRetAutorizacao = "https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                                        this.fNFCeInutilizacao = "https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                                        this.fNFCeEvvoNextocolo = "https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                                        this.fNFCeStatusServico = "https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                                        this.fNFCeRecepcaoEvento = "https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                                        this.fNFCeConsultaPublica = "www.fazenda.rj.gov.br/nfce/consulta";
                                                                        this.fNFCeConsultaQRCode = "http://www4.fazenda.rj.gov.br/consultaNFCe/QRCode?";
                                                                    }
                                                                    else {
                                                                        this.fNFCeAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx";
                                                                        this.fNFCeRetAutorizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx";
                                                                        this.fNFCeInutilizacao = "https://nfce-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx";
                                                                        this.fNFCeEvvoNextocolo = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx";
                                                                        this.fNFCeStatusServico = "https://nfce-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx";
                                                                        this.fNFCeRecepcaoEvento = "https://nfce-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx";
                                                                        this.fNFCeConsultaPublica = "www.fazenda.rj.gov.br/nfce/consulta";
                                                                        this.fNFCeConsultaQRCode = "http://www4.fazenda.rj.gov.br/consultaNFCe/QRCode?";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Each property below returns its backing field as it stands, with no setter and no
    /// computation. Browsable(true) is the System.ComponentModel attribute that property grids and
    /// designers read to decide whether to show the property.
    /// </summary>
    [Browsable(true)]
    public string NFeAutorizacao {
        get {
            // Reading into a local before returning does not change the result; every getter in
            // this class follows the same pattern.
            string t = this.fNFeAutorizacao;
            return t;
        }
    }

    /// <summary>
    /// This URL and NFeAutorizacao are assigned together in every branch of the constructor, so
    /// both come from the same host choice.
    /// </summary>
    [Browsable(true)]
    public string NFeRetAutorizacao {
        get {
            string t = this.fNFeRetAutorizacao;
            return t;
        }
    }

    /// <summary>
    /// Empty when TipoEmissao starts with "7" and for UF 13 in production, because those paths
    /// leave or set it to "".
    /// </summary>
    [Browsable(true)]
    public string NFeInutilizacao {
        get {
            string t = this.fNFeInutilizacao;
            return t;
        }
    }

    /// <summary>
    /// Depending on the branch, the stored path names NFeEvvoNextocolo4 or NfeConsulta4 (the svrs
    /// and sefazrs hosts, and UF 51). The property returns whichever string the branch chose.
    /// </summary>
    [Browsable(true)]
    public string NFeEvvoNextocolo {
        get {
            string t = this.fNFeEvvoNextocolo;
            return t;
        }
    }

    /// <summary>
    /// Empty only for UF 13 in production; every other path assigns a status service URL.
    /// </summary>
    [Browsable(true)]
    public string NFeStatusServico {
        get {
            string t = this.fNFeStatusServico;
            return t;
        }
    }

    /// <summary>
    /// Empty whenever TipoEmissao starts with "6" or "7", and in the UF branches that do not supply
    /// it: 13 and 31 in both environments, 21, and 23, 43 and the svrs default in homologation.
    /// </summary>
    [Browsable(true)]
    public string CadConsultaCadastro {
        get {
            string t = this.fCadConsultaCadastro;
            return t;
        }
    }

    /// <summary>
    /// Empty for UF 13 in production and UF 23 in homologation; otherwise it follows the NFe branch
    /// chosen in the constructor.
    /// </summary>
    [Browsable(true)]
    public string RecepcaoEvento {
        get {
            string t = this.fRecepcaoEvento;
            return t;
        }
    }

    /// <summary>
    /// Chosen only by the first character of Ambiente, whatever UF and TipoEmissao are.
    /// </summary>
    [Browsable(true)]
    public string RecepcaoEventoAN {
        get {
            string t = this.fRecepcaoEventoAN;
            return t;
        }
    }

    /// <summary>
    /// Chosen by Ambiente, then set to "" for UF 43 in both environments.
    /// </summary>
    [Browsable(true)]
    public string NFeConsultaDest {
        get {
            string t = this.fNFeConsultaDest;
            return t;
        }
    }

    /// <summary>
    /// Same rule as NFeConsultaDest: chosen by Ambiente, then "" for UF 43.
    /// </summary>
    [Browsable(true)]
    public string NFeDownloadNF {
        get {
            string t = this.fNFeDownloadNF;
            return t;
        }
    }

    /// <summary>
    /// Like RecepcaoEventoAN, it depends only on Ambiente. It uses the www1 and hom1 hosts, not www
    /// and hom.
    /// </summary>
    [Browsable(true)]
    public string NFeDistribuicaoDFe {
        get {
            string t = this.fNFeDistribuicaoDFe;
            return t;
        }
    }

    /// <summary>
    /// The six NFCe service properties start as the matching NFe values. They are replaced only for
    /// UF 29, 52, 31, 50, 51, 26, 41, 43, 35 and 33.
    /// </summary>
    [Browsable(true)]
    public string NFCeAutorizacao {
        get {
            string t = this.fNFCeAutorizacao;
            return t;
        }
    }

    /// <summary>
    /// Follows NFeRetAutorizacao except in the UF branches listed for NFCeAutorizacao, which assign
    /// both fields together.
    /// </summary>
    [Browsable(true)]
    public string NFCeRetAutorizacao {
        get {
            string t = this.fNFCeRetAutorizacao;
            return t;
        }
    }

    /// <summary>
    /// For the UF branches that do not replace it, this carries over the NFe value, so it is empty
    /// wherever NFeInutilizacao is.
    /// </summary>
    [Browsable(true)]
    public string NFCeInutilizacao {
        get {
            string t = this.fNFCeInutilizacao;
            return t;
        }
    }

    /// <summary>
    /// Either the copied NFe value or the UF-specific NFCe URL, with the same two service names
    /// seen on the NFe side.
    /// </summary>
    [Browsable(true)]
    public string NFCeEvvoNextocolo {
        get {
            string t = this.fNFCeEvvoNextocolo;
            return t;
        }
    }

    /// <summary>
    /// Carries the NFe status URL unless one of the replacing UF branches assigned an NFCe host.
    /// </summary>
    [Browsable(true)]
    public string NFCeStatusServico {
        get {
            string t = this.fNFCeStatusServico;
            return t;
        }
    }

    /// <summary>
    /// Mirrors RecepcaoEvento unless the UF's NFCe branch replaced it. It never takes the national
    /// RecepcaoEventoAN value.
    /// </summary>
    [Browsable(true)]
    public string NFCeRecepcaoEvento {
        get {
            string t = this.fNFCeRecepcaoEvento;
            return t;
        }
    }

    /// <summary>
    /// "" unless the UF matched a consultation branch; UF 23 production sets "" explicitly. The
    /// value never ends with "?".
    /// </summary>
    [Browsable(true)]
    public string NFCeConsultaPublica {
        get {
            string t = this.fNFCeConsultaPublica;
            return t;
        }
    }

    /// <summary>
    /// Null when the UF matched no NFCe branch, because, unlike fNFCeConsultaPublica, this field
    /// gets no empty default. Otherwise the value ends with "?", or is "" for UF 23 in production.
    /// </summary>
    [Browsable(true)]
    public string NFCeConsultaQRCode {
        get {
            string t = this.fNFCeConsultaQRCode;
            return t;
        }
    }

    /// <summary>
    /// Passes this instance to TObjectHelper.Free; what happens to the object is decided there.
    /// </summary>
    public void Free() {
        TObjectHelper.Free(this);
    }
}}
