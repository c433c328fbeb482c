/*
 * Resolves the certificate the application uses. When a password is given it loads the certificate
 * from a file. Otherwise it searches the current user's personal store, keeping only certificates
 * with digital-signature key usage. From those it either matches a subject name that has not
 * expired or lets the user pick one in a Windows dialog. SelecionarCertificado is that picking
 * path, and ObterCertificadoRepositorio calls it when no name is given.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Connect
{
    public class Certificate
    {
        /// <summary>
        /// With a non-empty Senha, ArqCertificado is a file path; with an empty Senha it is a
        /// subject name to match in the store.
        /// </summary>
        public static X509Certificate2 ObterCertificadoRepositorio(String ArqCertificado, String Senha)
        {
            if (Senha != "")
                return new X509Certificate2(ArqCertificado, Senha);
            else
            {
                X509Store store = null;
                X509Certificate2Collection collection;

                try
                {
                    store = new X509Store("My", StoreLocation.CurrentUser);
                    collection = new X509Certificate2Collection();

                    store.Open(OpenFlags.ReadOnly);

                    collection = store.Certificates; //get certificates

                    // validOnly is false, so the chain is not validated here; only key usage
                    // filters, and expiry is checked in the loop.
                    collection = collection.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);


                    if (ArqCertificado == "") //se o nome do arquivo vazio, solicita a selecionar um certificado
                    {
                        return SelecionarCertificado();
                    }
                    else
                    {
                        for (int i = 0; i < collection.Count; i++) //se o nome do aquivo não é vazio, faz laço para verificar se o certificado existe no repositório
                        {
                            // The expiration string is parsed back into local time, matching
                            // DateTime.Now.
                            DateTime DataValidadeCertificado = DateTime.Parse(collection[i].GetExpirationDateString());

                            // The subject name must equal the given name exactly, and the first
                            // unexpired match in store order is returned.
                            if (collection[i].SubjectName.Name == ArqCertificado && DataValidadeCertificado >= DateTime.Now)
                            {
                                return collection[i];
                            }
                        }
                    }
                }
                finally
                {
                    store.Close(); //close the store (very important!)
                }
                // Reached when nothing matched, after the finally has closed the store.
                return null;
            }
        }

        public static X509Certificate2 SelecionarCertificado()
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            X509Certificate2Collection collectionSe = new X509Certificate2Collection();
            X509Store store = null;

            try
            {
                store = new X509Store("My", StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);

                collection = store.Certificates; //get certificates

                collection = collection.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
                // SingleSelection yields at most one certificate; cancelling the dialog yields an
                // empty collection.
                collectionSe = X509Certificate2UI.SelectFromCollection(collection, "Certificado(s) Digital(is) disponível(is)", "Selecione o Certificado Digital para uso no aplicativo", X509SelectionFlag.SingleSelection);

                if (collectionSe.Count == 0)
                {
                    // The user is told here, and callers receive null and must handle it.
                    MessageBox.Show("Nenhum certificado escolhido", "Erro ao escolher certificado");
                    return null;
                }
                else
                {
                    return collectionSe[0];
                }
            }
            finally
            {
                store.Close(); //close the store (very important!)
            }
        }
    }
}
