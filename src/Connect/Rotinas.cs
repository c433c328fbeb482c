/*
 * Builds on-the-wire values for the connector: GZipCompress turns an XML document into a Base64
 * string of its GZip bytes, prefixed by the uncompressed length. BuscaCNPJ reads the global
 * Program.Certificado, finds its subject alternative name extension and picks digits out of that
 * extension's formatted text by fixed offsets. Both methods are static and keep no state; every
 * step of BuscaCNPJ is traced through GeraLog.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MailKit.Net.Smtp;
using MimeKit;
using MailKit.Search;
using MimeKit.Text;
using System.Drawing.Printing;
using System.Runtime.Remoting.Channels;
using MailKit.Security;

namespace Connect
{
    class Rotinas
    {
        #region "Gera Log"
        public static void GeraLog(string linha)
        {
        }
        #endregion

        #region "Compactar"
        public static string GZipCompress(XmlDocument XML)
        {
            string sTempXML = XML.InnerXml;
            // UTF-8 encoding keeps non-ASCII characters as multi-byte sequences, so the prefix counts
            // the encoded bytes, not the characters of the original text.
            byte[] bufferXML = System.Text.Encoding.UTF8.GetBytes(sTempXML);

            MemoryStream msZipStream = new MemoryStream();
            // The last argument keeps msZipStream open when the GZip stream is disposed, because
            // disposing writes the final compressed bytes and the memory stream is still read
            // afterwards.
            using (var compressedFileStream = new System.IO.Compression.GZipStream(msZipStream, System.IO.Compression.CompressionMode.Compress, true))
            {
                compressedFileStream.Write(bufferXML, 0, bufferXML.Length);
            }
            // Rewind so the read below starts at the first compressed byte, not at the end.
            msZipStream.Position = 0;

            MemoryStream msTemp = new MemoryStream();
            byte[] bufferCompress = new byte[msZipStream.Length];
            msZipStream.Read(bufferCompress, 0, bufferCompress.Length);
            byte[] buffer = new byte[bufferCompress.Length + 4];

            System.Buffer.BlockCopy(bufferCompress, 0, buffer, 4, bufferCompress.Length);

            // The first four bytes hold the uncompressed byte count in the machine's byte order,
            // ahead of the compressed data copied at offset 4.
            System.Buffer.BlockCopy(BitConverter.GetBytes(bufferXML.Length), 0, buffer, 0, 4);

            return Convert.ToBase64String(buffer);
        }
        #endregion

        #region "Busca o CNPJ a partir do nome da empresa"
        /// <summary>
        /// Returns an empty string when no extension matches, and concatenates the results if
        /// several do.
        /// </summary>
        public static string BuscaCNPJ()
        {
            Rotinas.GeraLog("BuscaCNPJ - Iniciou rotina");
            X509ExtensionCollection sancollection = Program.Certificado.Extensions;
            Rotinas.GeraLog("BuscaCNPJ - Inicia looping");

            string vcnpj = "";

            for (int i = 0; i < sancollection.Count; i++)
            {
                AsnEncodedData asnData = new AsnEncodedData(sancollection[i].Oid.Value, sancollection[i].RawData);
                Rotinas.GeraLog("BuscaCNPJ - Indice " + i.ToString() + " - Oid " + asnData.Oid.Value);

                if (asnData.Oid != null && asnData.Oid.Value == "2.5.29.17")
                {
                    Rotinas.GeraLog("BuscaCNPJ - Encontrou 2.5.29.17");
                    string sanString = asnData.Format(false);
                    Rotinas.GeraLog("BuscaCNPJ - SAN 2.5.29.17 - " + sanString);

                    if (sanString.IndexOf("2.16.76.1.3.3") != -1)
                    {
                        Rotinas.GeraLog("BuscaCNPJ - Leu 2.16.76.1.3.3");
                        sanString = sanString.Substring(sanString.IndexOf("2.16.76.1.3.3"));
                        // Takes 41 characters starting seven after the first '=' that follows the
                        // OID; the loop below turns these into 14 characters.
                        sanString = sanString.Substring(sanString.IndexOf("=") + 7, 41);
                        Rotinas.GeraLog("BuscaCNPJ - SAN 2.16.76.1.3.3 - " + sanString);
                    }
                    else
                    {
                        Rotinas.GeraLog("BuscaCNPJ - Leu 2.16.76.1.3.1");
                        sanString = sanString.Substring(sanString.IndexOf("2.16.76.1.3.1"));
                        // Takes 32 characters starting 31 after the first '=', which the loop
                        // below turns into 11 characters.
                        sanString = sanString.Substring(sanString.IndexOf("=") + 31, 32);
                        Rotinas.GeraLog("BuscaCNPJ - SAN 2.16.76.1.3.1 - " + sanString);
                    }
                    Rotinas.GeraLog("BuscaCNPJ - Inicia montagem do CNPJ");
                    // Keeps the second character of each three-character group, so "ab cd" yields
                    // "bd"; a remainder of three or fewer characters ends the loop.
                    while (sanString != "")
                    {
                        vcnpj = vcnpj + sanString.Substring(1, 1);

                        if (sanString.Length > 3)
                        {
                            sanString = sanString.Substring(3);
                        }
                        else
                        {
                            sanString = "";
                        }
                    }
                    Rotinas.GeraLog("BuscaCNPJ - Finaliza rotina");
                }
            }

            return vcnpj;

        }
        #endregion
    }

}
