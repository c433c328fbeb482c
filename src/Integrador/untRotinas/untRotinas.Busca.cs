/*
 * Finds data tied to an electronic invoice. BuscaCNPJ pulls a digit string out of a certificate's
 * subject alternative name extension. BuscaCancelamento and BuscaCCe scan day folders under
 * Config.PastaXMLRemessa for event XML files whose key matches the given NFeProc. Both scans build
 * one path per day as PastaXMLRemessa\yyyy\mm\dd, load each matching file into an XmlDocument, map
 * it with GerarObjeto and compare cStat and chNFe. ComparaTexto and CopiaTexto are the shared
 * helpers: an ordinal comparison that treats null as empty, and a 1-based substring whose range is
 * clamped.
 */
using System;

namespace untRotinas
{
	namespace Units
	{
		public sealed partial class untRotinas
		{
			/// <summary>
			/// Returns zero for equal strings; because null becomes "", a null and an empty string
			/// compare equal, so the loop that strips Cert ends on either.
			/// </summary>
			private static int ComparaTexto( string Texto1, string Texto2 )
			{
				return string.CompareOrdinal( Texto1 ?? "", Texto2 ?? "" );
			}

			/// <summary>
			/// A 1-based substring that clamps its range instead of throwing: an index below 1
			/// becomes 1, and the count is cut to what remains. For example, ("abcdef", 3, 10) cuts
			/// the count to 4 and returns "cdef"; ("abc", 5, 1) or a count of 0 returns "".
			/// </summary>
			private static string CopiaTexto( string Texto, int Indice, int Quantidade )
			{
				int Tamanho = Texto == null ? 0 : Texto.Length;
				if( Indice < 1 )
				{
					Indice = 1;
				}
				if( ( Indice > Tamanho ) || ( Quantidade <= 0 ) )
				{
					return "";
				}
				if( Quantidade > Tamanho - Indice + 1 )
				{
					Quantidade = Tamanho - Indice + 1;
				}
				return Texto.Substring( Indice - 1, Quantidade );
			}

			public static string BuscaCNPJ( System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado )
			{
				string Result = "";
				untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
				int i = 0;
				string cnpj = "";
				// GerarObjeto's return value replaces Config, so the instance built above is not
				// referenced after this call.
				Config = (untClasseConfig.TConfig)Config.GerarObjeto();
				GeraLog( "BuscaCNPJ - Iniciou rotina", Config );
				System.Security.Cryptography.AsnEncodedData Asn;
				string Cert;
				System.Security.Cryptography.X509Certificates.X509ExtensionCollection X509ExtPriv = Certificado.Extensions;
				GeraLog( "BuscaCNPJ - Inicia looping", Config );
				for( i = 0; i <= X509ExtPriv.Count - 1; i++ )
				{
					GeraLog( "BuscaCNPJ - Indice " + Elrevia.Vcl.Units.SysUtils.IntToStr( i ), Config );
					Asn = new System.Security.Cryptography.AsnEncodedData( X509ExtPriv[i].Oid, X509ExtPriv[i].RawData );
					if( (( Asn.Oid != null ) && ( ComparaTexto( Asn.Oid.Value, "2.5.29.17" ) == 0 ))  )
					{
						GeraLog( "BuscaCNPJ - Encontrou 2.5.29.17", Config );
						// Format(false) renders the extension as single-line text, and the steps
						// below cut that text by character position.
						Cert = Asn.Format( false );
						GeraLog( "BuscaCNPJ - SAN 2.5.29.17 - " + Cert, Config );
						if( Elrevia.Delphi.Units.System.Pos( "2.16.76.1.3.3", Cert ) > 0 )
						{
							GeraLog( "BuscaCNPJ - Leu 2.16.76.1.3.3", Config );
							// Drops everything before the OID text, then takes a fixed slice
							// starting a set distance after the next "="; the offset and length
							// differ between the two branches.
							Cert = CopiaTexto( Cert, Elrevia.Delphi.Units.System.Pos( "2.16.76.1.3.3", Cert ), Cert == null ? 0 : Cert.Length );
							Cert = CopiaTexto( Cert, Elrevia.Delphi.Units.System.Pos( "=", Cert ) + 7, 41 );
							GeraLog( "BuscaCNPJ - SAN 2.16.76.1.3.3 - " + Cert, Config );
						}
						else
						{
							GeraLog( "BuscaCNPJ - Leu 2.16.76.1.3.1", Config );
							// If Pos yields a value below 1 here, CopiaTexto treats it as 1 and
							// the whole text is kept before the "=" search.
							Cert = CopiaTexto( Cert, Elrevia.Delphi.Units.System.Pos( "2.16.76.1.3.1", Cert ), Cert == null ? 0 : Cert.Length );
							Cert = CopiaTexto( Cert, Elrevia.Delphi.Units.System.Pos( "=", Cert ) + 31, 32 );
							GeraLog( "BuscaCNPJ - SAN 2.16.76.1.3.1 - " + Cert, Config );
						}
						cnpj = "";
						GeraLog( "BuscaCNPJ - Inicia montagem do CNPJ", Config );
						// Keeps the second character of each three-character group. For "a1 b2 c3"
						// it takes '1' and leaves "b2 c3", takes '2' and leaves "c3", then takes
						// '3'; a length of 3 or less empties Cert, giving "123".
						while( ComparaTexto( Cert, "" ) != 0 )
						{
							cnpj = cnpj + CopiaTexto( Cert, 2, 1 );
							if( ( Cert == null ? 0 : Cert.Length ) > 3 )
							{
								Cert = CopiaTexto( Cert, 4, ( Cert == null ? 0 : Cert.Length ) - 3 );
							}
							else
							{
								Cert = "";
							}
						}
						Result = cnpj;
						GeraLog( "BuscaCNPJ - Finaliza rotina", Config );
						break;
					}
				}
				Config.Free();
				return Result;
			}

			public static string BuscaCancelamento( untClasseProcNFe.TNfeProc NFeProc )
			{
				string Result = "";
				int i = 0;
				untClasseProcCancNFe.TProcCancNFe Cancelamento;
				System.Xml.XmlDocument XmlProcCancNFe;
				untClasseProcEvento.TProcEvento Cancelamento97;
				System.Xml.XmlDocument XmlCancelamento;
				string[] arquivos;
				untClasseConfig.TConfig Config;
				Elrevia.Delphi.TDateTime MyTime;
				string buscaDir;
				Config = new untClasseConfig.TConfig();
				Config = ( untClasseConfig.TConfig )Config.GerarObjeto();
				// Steps forward one day at a time, from the emission date (the first 10 characters
				// of dhEmi, parsed by StrToDate) up to now. Setting MyTime to Now() on a match
				// makes the next +1 step pass Now(), which ends the loop after the current day.
				for( MyTime = Elrevia.Vcl.Units.SysUtils.StrToDate( CopiaTexto( NFeProc.NFe.infNFe.ide.dhEmi, 1, 10 ) ); MyTime <= Elrevia.Vcl.Units.SysUtils.Now(); MyTime = MyTime + 1 )
				{
					// FormatFloat pads the date parts, so month 3 becomes "03" in the folder path.
					buscaDir = Config.PastaXMLRemessa + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "0000", MyTime.Year() );
					buscaDir = buscaDir + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "00", MyTime.Month() );
					buscaDir = buscaDir + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "00", MyTime.Day() );
					// Cleared for each day; a found path survives only because the loop stops
					// after the day it was found.
					Result = "";
					try
					{
						// A missing day folder makes GetFiles throw, and the catch skips this
						// pattern for that day. A file that fails to load or map also ends this
						// pattern's scan for the day.
						arquivos = System.IO.Directory.GetFiles( buscaDir, "*procCancNfe.xml" );
						if( ( arquivos != null ? arquivos.Length : 0 ) > 0 )
						{
							for( i = 0; i <= ( arquivos != null ? arquivos.Length : 0 ) - 1; i++ )
							{
								XmlProcCancNFe = new System.Xml.XmlDocument();
								XmlProcCancNFe.Load( arquivos[i] );
								Cancelamento = new untClasseProcCancNFe.TProcCancNFe();
								Cancelamento = ( untClasseProcCancNFe.TProcCancNFe )Cancelamento.GerarObjeto( XmlProcCancNFe );
								// Accepts the file only when its status is "101" and its access
								// key equals the key of the authorized protocol.
								if( ( ComparaTexto( Cancelamento.retCancNFe.infCanc.cStat, "101" ) == 0 ) && ( ComparaTexto( Cancelamento.retCancNFe.infCanc.chNFe, NFeProc.protNFe.infProt.chNFe ) == 0 ) )
								{
									Result = arquivos[i];
									MyTime = Elrevia.Vcl.Units.SysUtils.Now();
									break;
								}
								else
								{
									Cancelamento.Free();
									Elrevia.Delphi.TObjectHelper.Free( XmlProcCancNFe );
								}
							}
						}
					}
					catch( Exception )
					{
						arquivos = null;
					}
					// This second pattern is scanned even after a match above. A match here
					// overwrites Result; otherwise the earlier path is kept.
					try
					{
						arquivos = System.IO.Directory.GetFiles( buscaDir, "*proccan.xml" );
						if( ( arquivos != null ? arquivos.Length : 0 ) > 0 )
						{
							for( i = 0; i <= ( arquivos != null ? arquivos.Length : 0 ) - 1; i++ )
							{
								XmlCancelamento = new System.Xml.XmlDocument();
								XmlCancelamento.Load( arquivos[i] );
								Cancelamento97 = new untClasseProcEvento.TProcEvento();
								Cancelamento97 = ( untClasseProcEvento.TProcEvento )Cancelamento97.GerarObjeto( XmlCancelamento );
								// Status "135" or "155" both count, but only when the event's key
								// equals the invoice's key.
								if( ( ComparaTexto( Cancelamento97.retEvento.infEvento.cStat, "135" ) == 0 ) || ( ComparaTexto( Cancelamento97.retEvento.infEvento.cStat, "155" ) == 0 ) )
								{
									if( ComparaTexto( Cancelamento97.retEvento.infEvento.chNFe, NFeProc.protNFe.infProt.chNFe ) == 0 )
									{
										Result = arquivos[i];
										MyTime = Elrevia.Vcl.Units.SysUtils.Now();
										break;
									}
								}
								Cancelamento97.Free();
								Elrevia.Delphi.TObjectHelper.Free( XmlCancelamento );
							}
						}
					}
					catch( Exception )
					{
						arquivos = null;
					}
				}
				return Result;
			}

			public static string BuscaCCe( untClasseProcNFe.TNfeProc NFeProc )
			{
				string Result = "";
				int i = 0;
				untClasseProcEvento.TProcEvento Evento;
				System.Xml.XmlDocument XmlProcEvento;
				string[] arquivos;
				int YY = 0;
				untClasseConfig.TConfig Config;
				Elrevia.Delphi.TDateTime MyTime;
				Elrevia.Delphi.TDateTime MyTime2;
				string buscaDir;
				Config = new untClasseConfig.TConfig();
				Config = ( untClasseConfig.TConfig )Config.GerarObjeto();
				// Scans backward from today to the emission date, so the newest day with a
				// matching file wins. Setting MyTime to MyTime2 makes the next -1 step end the
				// loop once the current day is finished.
				for( MyTime = Elrevia.Vcl.Units.SysUtils.Now(), MyTime2 = Elrevia.Vcl.Units.SysUtils.StrToDate( CopiaTexto( NFeProc.NFe.infNFe.ide.dhEmi, 1, 10 ) ); MyTime >= MyTime2; MyTime = MyTime - 1 )
				{
					buscaDir = Config.PastaXMLRemessa + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "0000", MyTime.Year() );
					buscaDir = buscaDir + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "00", MyTime.Month() );
					buscaDir = buscaDir + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat( "00", MyTime.Day() );
					Result = "";
					try
					{
						arquivos = System.IO.Directory.GetFiles( buscaDir, "*proccce.xml" );
						if( ( arquivos != null ? arquivos.Length : 0 ) > 0 )
						{
							// There is no break, so every file of the day is checked and YY tracks
							// the highest nSeqEvento. With sequences 3 and then 1, Result stays on
							// the file with 3, because YY < 1 fails.
							for( i = 0; i <= ( arquivos != null ? arquivos.Length : 0 ) - 1; i++ )
							{
								XmlProcEvento = new System.Xml.XmlDocument();
								XmlProcEvento.Load( arquivos[i] );
								Evento = new untClasseProcEvento.TProcEvento();
								Evento = ( untClasseProcEvento.TProcEvento )Evento.GerarObjeto( XmlProcEvento );
								if( ( ComparaTexto( Evento.retEvento.infEvento.cStat, "135" ) == 0 ) || ( ComparaTexto( Evento.retEvento.infEvento.cStat, "155" ) == 0 ) )
								{
									// StrToInt throws on a non-numeric nSeqEvento, and the catch
									// then ends the day's scan with whatever Result already holds.
									if( ( ( ComparaTexto( Evento.retEvento.infEvento.chNFe, NFeProc.protNFe.infProt.chNFe ) == 0 ) && ( YY < Elrevia.Vcl.Units.SysUtils.StrToInt( Evento.evento.infEvento.nSeqEvento ) ) ) )
									{
										YY = Elrevia.Vcl.Units.SysUtils.StrToInt( Evento.evento.infEvento.nSeqEvento );
										Result = arquivos[i];
										MyTime = MyTime2;
									}
								}
								Evento.Free();
								Elrevia.Delphi.TObjectHelper.Free( XmlProcEvento );
							}
						}
					}
					catch( Exception )
					{
						arquivos = null;
					}
				}
				return Result;
			}
		}
	}
}
