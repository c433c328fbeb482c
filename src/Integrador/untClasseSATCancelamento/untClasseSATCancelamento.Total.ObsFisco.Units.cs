using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace untClasseSATCancelamento
{
    [XmlType(AnonymousType=true)]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseSATCancelamento")]
    public class cancCFeCFeCancInfCFeTotal
    {

        internal string fvCFe;

        [Browsable(false)]
        public string vCFe
        {
            get
            {
                return fvCFe;
            }
            set
            {
                fvCFe = value;
            }
        }

        static cancCFeCFeCancInfCFeTotal()
        {
            RunClassConstructor(typeof(untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
        }
    }

    [XmlType(AnonymousType=true)]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [TUnitName("untClasseSATCancelamento")]
    public partial class cancCFeCFeCancInfCFeObsFisco
    {

        internal string fxTexto;

        internal string fxCampo;

        [Browsable(false)]
        public string xTexto
        {
            get
            {
                return fxTexto;
            }
            set
            {
                fxTexto = value;
            }
        }

        [XmlAttribute]
        [Browsable(false)]
        public string xCampo
        {
            get
            {
                return fxCampo;
            }
            set
            {
                fxCampo = value;
            }
        }

        static cancCFeCFeCancInfCFeObsFisco()
        {
            RunClassConstructor(typeof(untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
        }
    }
}
// A repeat of Elrevia.Vcl.Units.Windows: the build keeps the one copy in Elrevia.Vcl (002 Units/Windows.cs),
// which holds these members too.
#if INTEGRADOR_WINDOWS_COPY
namespace Elrevia.Vcl.Units
{
	internal sealed class Windows
	{
		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="CopyFile", SetLastError=true)]
		internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="ExitProcess", SetLastError=true)]
		internal static extern void ExitProcess(uint uExitCode);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="FileTimeToLocalFileTime", SetLastError=true)]
		internal static extern LongBool FileTimeToLocalFileTime([In] ref _FILETIME lpFileTime, out _FILETIME lpLocalFileTime);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="GetFileAttributes", SetLastError=true)]
		internal static extern uint GetFileAttributes(string lpFileName);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="LoadLibrary", SetLastError=true)]
		[return: THandle]
		internal static extern IntPtr LoadLibrary(string lpLibFileName);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="LocalFileTimeToFileTime", SetLastError=true)]
		internal static extern LongBool LocalFileTimeToFileTime([In] ref _FILETIME lpLocalFileTime, out _FILETIME lpFileTime);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="MoveFile", SetLastError=true)]
		internal static extern LongBool MoveFile(string lpExistingFileName, string lpNewFileName);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="SetFileAttributes", SetLastError=true)]
		internal static extern LongBool SetFileAttributes(string lpFileName, uint dwFileAttributes);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="WinExec", SetLastError=true)]
		internal static extern uint WinExec(string lpCmdLine, uint uCmdShow);

		[SuppressUnmanagedCodeSecurity]
		[DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="PostMessage", SetLastError=true)]
		internal static extern LongBool PostMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

		static Windows()
		{
			RunClassConstructor(typeof(Windows).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(Types).TypeHandle);
			Initialization();
		}

		internal static void Initialization()
		{
		}
	}
}
#endif
namespace untConsts.Units
{
	public sealed class untConsts
	{
		static untConsts()
		{
			RunClassConstructor(typeof(untConsts).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(Windows).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
namespace Autenticacao.Units
{
	public sealed class autenticador
	{
		static autenticador()
		{
			RunClassConstructor(typeof(autenticador).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
namespace untClasseCertificadoDigital.Units
{
	public sealed class untClasseCertificadoDigital
	{
		static untClasseCertificadoDigital()
		{
			RunClassConstructor(typeof(untClasseCertificadoDigital).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(Dialogs).TypeHandle);
			Initialization();
		}

		public static X509Certificate2 ObterCertificadoRepositorio(string Certificado, string Senha)
		{
			X509Certificate2Collection x509Certificate2Collection = null;
			X509Certificate2 result = null;
			if (!string.IsNullOrEmpty(Senha))
			{
				result = new X509Certificate2(Certificado, Senha);
			}
			else
			{
				X509Store x509Store = new X509Store("My", StoreLocation.CurrentUser);
				try
				{
					x509Store.Open(OpenFlags.ReadOnly);
					x509Certificate2Collection = x509Store.Certificates;
					x509Certificate2Collection = x509Certificate2Collection.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
					if (string.IsNullOrEmpty(Certificado))
					{
						result = SelecionarCertificado();
					}
					else
					{
						for (int i = 0; i < x509Certificate2Collection.Count; i++)
						{
							if (string.CompareOrdinal(x509Certificate2Collection[i].SubjectName.Name, Certificado) == 0)
							{
								result = x509Certificate2Collection[i];
							}
						}
					}
				}
				finally
				{
					x509Store.Close();
				}
			}
			return result;
		}

		public static X509Certificate2 SelecionarCertificado()
		{
			X509Store x509Store = new X509Store("My", StoreLocation.CurrentUser);
			try
			{
				x509Store.Open(OpenFlags.ReadOnly);
				X509Certificate2Collection certificates = x509Store.Certificates;
				X509Certificate2Collection x509Certificate2Collection = certificates.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
				X509Certificate2Collection x509Certificate2Collection2 = X509Certificate2UI.SelectFromCollection(x509Certificate2Collection, "Certificado(s) Digital(is) disponível(is)", "Selecione o Certificado Digital para uso no aplicativo", X509SelectionFlag.SingleSelection);
				X509Certificate2 result;
				if (x509Certificate2Collection2.Count == 0)
				{
					MessageBox.Show("Nenhum certificado escolhido", "Erro ao escolher certificado");
					result = null;
				}
				else
				{
					result = x509Certificate2Collection2[0];
				}
				return result;
			}
			finally
			{
				x509Store.Close();
			}
		}

		public static void Initialization()
		{
		}
	}
}
namespace untClasseAssinaturaDigital.Units
{
	public sealed class untClasseAssinaturaDigital
	{
		static untClasseAssinaturaDigital()
		{
			RunClassConstructor(typeof(untClasseAssinaturaDigital).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
			RunClassConstructor(typeof(Dialogs).TypeHandle);
			RunClassConstructor(typeof(SysUtils).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
namespace untTestaNTs.Units
{
	public sealed class untTestaNTs
	{
		static untTestaNTs()
		{
			RunClassConstructor(typeof(untTestaNTs).TypeHandle);
			RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
			RunClassConstructor(typeof(SysUtils).TypeHandle);
			Initialization();
		}

		public static bool Testa_NT2026_008()
		{
			untClasseConfig.TConfig tConfig = new untClasseConfig.TConfig();
			untClasseConfig.TConfig config = (untClasseConfig.TConfig)tConfig.GerarObjeto();
			if (string.IsNullOrEmpty(SysUtils.Trim(config.NT2026008Homologacao)) || DataISO(config.NT2026008Homologacao) < DataISO("2026-10-05"))
			{
				config.NT2026008Homologacao = "2026-10-05";
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(config.NT2026008Producao)) || DataISO(config.NT2026008Producao) < DataISO("2026-11-16"))
			{
				config.NT2026008Producao = "2026-11-16";
			}
			TDateTime dataVigencia = default(TDateTime);
			bool result;
			if (config.Ambiente != null && config.Ambiente.StartsWith("1", StringComparison.Ordinal))
			{
				dataVigencia = DataISO(config.NT2026008Producao);
			}
			else
			{
				dataVigencia = DataISO(config.NT2026008Homologacao);
			}
			if (TDateTime.Now() >= dataVigencia)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static TDateTime DataISO(string texto)
		{
			string t = SysUtils.Trim(texto);
			if (t.Length != 10 || t[4] != '-' || t[7] != '-')
			{
				return SysUtils.StrToDate(t);
			}
			return SysUtils.EncodeDate((ushort)int.Parse(t.Substring(0, 4)), (ushort)int.Parse(t.Substring(5, 2)), (ushort)int.Parse(t.Substring(8, 2)));
		}

		public static void Initialization()
		{
		}
	}
}
