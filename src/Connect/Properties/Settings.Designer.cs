namespace Connect.Properties
{
    using System.Configuration;
    using System.Diagnostics;

    [System.Runtime.CompilerServices.CompilerGenerated(), System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx")]
        public string Connect_SPHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SPHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx")]
        public string Connect_SPPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SPPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx")]
        public string Connect_SPPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx")]
        public string Connect_SPHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx")]
        public string Connect_SPHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx")]
        public string Connect_SPPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nfeevvonextocolo4.asmx")]
        public string Connect_SPPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SPPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeevvonextocolo4.asmx")]
        public string Connect_SPHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SPHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx")]
        public string Connect_SPPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx")]
        public string Connect_SPHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx")]
        public string Connect_SPHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SPHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx")]
        public string Connect_SPPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SPPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx")]
        public string Connect_SPPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_SPPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.fazenda.sp.gov.br/ws/cadconsultacadastro4.asmx")]
        public string Connect_SPHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_SPHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom1.nfe.fazenda.gov.br/NFeDistribuicaoDFe/NFeDistribuicaoDFe.asmx")]
        public string Connect_ANHOMDistribuicaoDFe_NFeDistribuicaoDFe
        {
            get
            {
                return ((string)(this["Connect_ANHOMDistribuicaoDFe_NFeDistribuicaoDFe"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www1.nfe.fazenda.gov.br/NFeDistribuicaoDFe/NFeDistribuicaoDFe.asmx")]
        public string Connect_ANPRODistribuicaoDFe_NFeDistribuicaoDFe
        {
            get
            {
                return ((string)(this["Connect_ANPRODistribuicaoDFe_NFeDistribuicaoDFe"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4")]
        public string Connect_PRPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeEvvoNextocolo4")]
        public string Connect_PRPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PRPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/CadConsultaCadastro4")]
        public string Connect_PRPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_PRPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4")]
        public string Connect_PRPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PRPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4")]
        public string Connect_PRPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4")]
        public string Connect_PRPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4")]
        public string Connect_PRHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeEvvoNextocolo4")]
        public string Connect_PRHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PRHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeStatusServico4")]
        public string Connect_PRHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PRHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/CadConsultaCadastro4")]
        public string Connect_PRHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_PRHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4")]
        public string Connect_PRHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PRHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4")]
        public string Connect_PRHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4")]
        public string Connect_PRHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_SVRSHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_SVRSHomConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVRSHomConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_SVRSHOMStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_SVRSHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_SVRSHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_SVRSHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_SVRSPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_SVRSPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVRSPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_SVRSPROStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVRSPROStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://cad.svrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro4.asmx")]
        public string Connect_SVRSPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_SVRSPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_SVRSPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_SVRSPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_SVRSPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/NfeInutilizacao4")]
        public string Connect_AMPROInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_AMPROInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/NfeConsulta4")]
        public string Connect_AMPROConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_AMPROConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/NfeStatusServico4")]
        public string Connect_AMPROStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_AMPROStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/RecepcaoEvento4")]
        public string Connect_AMPRORecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_AMPRORecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao4")]
        public string Connect_AMPRORetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_AMPRORetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homnfe.sefaz.am.gov.br/services2/services/NfeInutilizacao4")]
        public string Connect_AMHOMInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_AMHOMInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homnfe.sefaz.am.gov.br/services2/services/NfeConsulta4")]
        public string Connect_AMHOMConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_AMHOMConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico4")]
        public string Connect_AMHOMStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_AMHOMStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/RecepcaoEvento4")]
        public string Connect_AMHOMRecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_AMHOMRecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homnfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao4")]
        public string Connect_AMHOMRetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_AMHOMRetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.am.gov.br/services2/services/NFeAutorizacao4")]
        public string Connect_AMPRORecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_AMPRORecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homnfe.sefaz.am.gov.br/services2/services/NFeAutorizacao4")]
        public string Connect_AMHOMRecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_AMHOMRecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_BAPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_BAPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_BAPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_BAPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_BAPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_BAPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/CadConsultaCadastro4/CadConsultaCadastro4.asmx")]
        public string Connect_BAPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_BAPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_BAPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_BAPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_BAPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_BAPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_BAPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_BAPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_BAHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_BAHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_BAHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_BAHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_BAHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_BAHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/CadConsultaCadastro4/CadConsultaCadastro4.asmx")]
        public string Connect_BAHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_BAHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_BAHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_BAHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_BAHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_BAHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_BAHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_BAHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_RSPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_RSPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_RSPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_RSPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_RSPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://cad.sefazrs.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro4.asmx")]
        public string Connect_RSPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_RSPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_RSPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_RSPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_RSPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_RSPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_RSHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_RSHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_RSHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_RSHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_RSHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_RSHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_RSHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_RSHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_RSHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeInutilizacao4")]
        public string Connect_CEPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_CEPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/CadConsultaCadastro4")]
        public string Connect_CEPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_CEPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeRecepcaoEvento4")]
        public string Connect_CEPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_CEPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeAutorizacao4")]
        public string Connect_CEPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_CEPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeRetAutorizacao4")]
        public string Connect_CEPRORetAutorizacao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_CEPRORetAutorizacao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeInutilizacao4")]
        public string Connect_CEHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_CEHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeEvvoNextocolo4")]
        public string Connect_CEHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_CEHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeRecepcaoEvento4")]
        public string Connect_CEHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_CEHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeAutorizacao4")]
        public string Connect_CEHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_CEHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeRetAutorizacao4")]
        public string Connect_CEHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_CEHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeInutilizacao4")]
        public string Connect_GOHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_GOHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeEvvoNextocolo4")]
        public string Connect_GOHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_GOHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeStatusServico4")]
        public string Connect_GOHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_GOHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/CadConsultaCadastro4")]
        public string Connect_GOHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_GOHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeRecepcaoEvento4")]
        public string Connect_GOHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_GOHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeAutorizacao4")]
        public string Connect_GOHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_GOHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homolog.sefaz.go.gov.br:443/nfe/services/NFeRetAutorizacao4")]
        public string Connect_GOHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_GOHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeInutilizacao4")]
        public string Connect_GOPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_GOPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeEvvoNextocolo4")]
        public string Connect_GOPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_GOPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeStatusServico4")]
        public string Connect_GOPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_GOPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/CadConsultaCadastro4")]
        public string Connect_GOPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_GOPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeRecepcaoEvento4")]
        public string Connect_GOPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_GOPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeAutorizacao4")]
        public string Connect_GOPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_GOPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4")]
        public string Connect_GOPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_GOPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4")]
        public string Connect_MTHOMInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4")]
        public string Connect_MTHOMConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_MTHOMConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4")]
        public string Connect_MTHOMStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MTHOMStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro4")]
        public string Connect_MTHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_MTHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4")]
        public string Connect_MTHOMRecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MTHOMRecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4")]
        public string Connect_MTHOMRecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMRecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4")]
        public string Connect_MTHOMRetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMRetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4")]
        public string Connect_MTPROInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPROInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4")]
        public string Connect_MTPROConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_MTPROConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4")]
        public string Connect_MTPROStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MTPROStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro4")]
        public string Connect_MTPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_MTPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4")]
        public string Connect_MTPRORecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MTPRORecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4")]
        public string Connect_MTPRORecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPRORecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4")]
        public string Connect_MTPRORetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPRORetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeInutilizacao4")]
        public string Connect_PEPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PEPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeEvvoNextocolo4")]
        public string Connect_PEPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PEPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeStatusServico4")]
        public string Connect_PEPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PEPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeRecepcaoEvento4")]
        public string Connect_PEPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PEPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeAutorizacao4")]
        public string Connect_PEPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PEPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.pe.gov.br/nfe-service/services/NFeRetAutorizacao4")]
        public string Connect_PEPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PEPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeInutilizacao4")]
        public string Connect_PEHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PEHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeEvvoNextocolo4")]
        public string Connect_PEHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PEHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeStatusServico4")]
        public string Connect_PEHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PEHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeRecepcaoEvento4")]
        public string Connect_PEHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PEHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeAutorizacao4")]
        public string Connect_PEHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PEHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NFeRetAutorizacao4")]
        public string Connect_PEHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PEHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4")]
        public string Connect_MGHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeEvvoNextocolo4")]
        public string Connect_MGHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MGHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4")]
        public string Connect_MGHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4")]
        public string Connect_MGHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MGHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4")]
        public string Connect_MGHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4")]
        public string Connect_MGHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MGHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4")]
        public string Connect_MGPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeEvvoNextocolo4")]
        public string Connect_MGPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MGPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4")]
        public string Connect_MGPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4")]
        public string Connect_MGPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MGPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4")]
        public string Connect_MGPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4")]
        public string Connect_MGPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MGPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeAutorizacao4")]
        public string Connect_PRHOMNFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeRetAutorizacao4")]
        public string Connect_PRHOMNFCERetAutorizacao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCERetAutorizacao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeEvvoNextocolo4")]
        public string Connect_PRHOMNFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeInutilizacao4")]
        public string Connect_PRHOMNFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeStatusServico4")]
        public string Connect_PRHOMNFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.sefa.pr.gov.br/nfce/NFeRecepcaoEvento4")]
        public string Connect_PRHOMNFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PRHOMNFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeAutorizacao4")]
        public string Connect_PRPRONFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeRetAutorizacao4")]
        public string Connect_PRPRONFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeEvvoNextocolo4")]
        public string Connect_PRPRONFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeInutilizacao4")]
        public string Connect_PRPRONFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeStatusServico4")]
        public string Connect_PRPRONFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefa.pr.gov.br/nfce/NFeRecepcaoEvento4")]
        public string Connect_PRPRONFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_PRPRONFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfeh.sefaz.ce.gov.br:80/nfe4/services/NFeStatusServico4")]
        public string Connect_CEHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_CEHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeEvvoNextocolo4")]
        public string Connect_CEPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_CEPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://nfe.sefaz.ce.gov.br:80/nfe4/services/NFeStatusServico4")]
        public string Connect_CEPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_CEPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefa.pr.gov.br/nfe/NFeStatusServico4")]
        public string Connect_PRPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_PRPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.nfe.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_ANPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_ANPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom1.nfe.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_ANHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_ANHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_SVANPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVANPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_SVANPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_SVANPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVANPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_SVANPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVANPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_SVANPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_SVANPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_SVANHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_SVANHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_SVANHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_SVANHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_SVANHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_SVANHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVANHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx")]
        public string Connect_SPPRONFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx")]
        public string Connect_SPPRONFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx")]
        public string Connect_SPPRONFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeEvvoNextocolo4.asmx")]
        public string Connect_SPPRONFCEEvvoNextocolo_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCEEvvoNextocolo_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx")]
        public string Connect_SPPRONFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx")]
        public string Connect_SPPRONFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SPPRONFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeAutorizacao4.asmx")]
        public string Connect_SPHOMNFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRetAutorizacao4.asmx")]
        public string Connect_SPHOMNFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeInutilizacao4.asmx")]
        public string Connect_SPHOMNFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeEvvoNextocolo4.asmx")]
        public string Connect_SPHOMNFCEEvvoNextocolo_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCEEvvoNextocolo_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeStatusServico4.asmx")]
        public string Connect_SPHOMNFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.nfce.fazenda.sp.gov.br/ws/NFeRecepcaoEvento4.asmx")]
        public string Connect_SPHOMNFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SPHOMNFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4")]
        public string Connect_MSPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MSPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeEvvoNextocolo4")]
        public string Connect_MSPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MSPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeStatusServico4")]
        public string Connect_MSPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MSPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/CadConsultaCadastro4")]
        public string Connect_MSPROCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_MSPROCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4")]
        public string Connect_MSPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MSPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4")]
        public string Connect_MSPRORecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MSPRORecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4")]
        public string Connect_MSPRORetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MSPRORetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4")]
        public string Connect_MSHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MSHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeEvvoNextocolo4")]
        public string Connect_MSHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MSHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeStatusServico4")]
        public string Connect_MSHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MSHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/CadConsultaCadastro4")]
        public string Connect_MSHOMCadConsultaCadastro_CadConsultaCadastro4
        {
            get
            {
                return ((string)(this["Connect_MSHOMCadConsultaCadastro_CadConsultaCadastro4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4")]
        public string Connect_MSHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MSHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4")]
        public string Connect_MSHOMRecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MSHOMRecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4")]
        public string Connect_MSHOMRetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MSHOMRetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeAutorizacao4")]
        public string Connect_MGPRONFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeRetAutorizacao4")]
        public string Connect_MGPRONFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeInutilizacao4")]
        public string Connect_MGPRONFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeEvvoNextocolo4")]
        public string Connect_MGPRONFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeRecepcaoEvento4")]
        public string Connect_MGPRONFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeAutorizacao4")]
        public string Connect_MGHOMNFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeRetAutorizacao4")]
        public string Connect_MGHOMNFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeInutilizacao4")]
        public string Connect_MGHOMNFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeEvvoNextocolo4")]
        public string Connect_MGHOMNFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeStatusServico4")]
        public string Connect_MGHOMNFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hnfce.fazenda.mg.gov.br/nfce/services/NFeRecepcaoEvento4")]
        public string Connect_MGHOMNFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MGHOMNFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.fazenda.mg.gov.br/nfce/services/NFeStatusServico4")]
        public string Connect_MGPRONFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MGPRONFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_SVRSHOMNFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_SVRSPRONFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_SVRSHOMNFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_SVRSPRONFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_SVRSPRONFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_SVRSHOMNFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_SVRSHOMNFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_SVRSPRONFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_SVRSPRONFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_SVRSHOMNFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_SVRSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVRSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_SVRSPRONFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVRSPRONFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_RSHOMNFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_RSHOMNFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_RSHOMNFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_RSHOMNFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_RSHOMNFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_RSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_RSHOMNFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx")]
        public string Connect_RSPRONFCEStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCEStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx")]
        public string Connect_RSPRONFCERecepcao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCERecepcao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx")]
        public string Connect_RSPRONFCERetRecepcao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCERetRecepcao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx")]
        public string Connect_RSPRONFCEConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCEConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx")]
        public string Connect_RSPRONFCEInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCEInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx")]
        public string Connect_RSPRONFCERecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_RSPRONFCERecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_SVCANHOMAutorizacao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMAutorizacao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_SVCANHOMConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_SVCANHOMInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_SVCANHOMRecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMRecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_SVCANHOMRetAutorizacao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMRetAutorizacao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://hom.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_SVCANHOMStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVCANHOMStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx")]
        public string Connect_SVCANPROAutorizacao_NFeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANPROAutorizacao_NFeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeEvvoNextocolo4/NFeEvvoNextocolo4.asmx")]
        public string Connect_SVCANPROConsulta_NFeEvvoNextocolo4
        {
            get
            {
                return ((string)(this["Connect_SVCANPROConsulta_NFeEvvoNextocolo4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx")]
        public string Connect_SVCANPROInutilizacao_NFeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANPROInutilizacao_NFeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx")]
        public string Connect_SVCANPRORecepcaoEvento_NFeRecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_SVCANPRORecepcaoEvento_NFeRecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx")]
        public string Connect_SVCANPRORetAutorizacao_NFeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_SVCANPRORetAutorizacao_NFeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx")]
        public string Connect_SVCANPROStatusServico_NFeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_SVCANPROStatusServico_NFeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeAutorizacao4")]
        public string Connect_MTHOMNFCERecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCERecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeConsulta4")]
        public string Connect_MTHOMNFCEConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCEConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeInutilizacao4")]
        public string Connect_MTHOMNFCEInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCEInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/NFeRetAutorizacao4")]
        public string Connect_MTHOMNFCERetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCERetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/NfeStatusServico4")]
        public string Connect_MTHOMNFCEStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCEStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://homologacao.sefaz.mt.gov.br/nfcews/services/RecepcaoEvento4")]
        public string Connect_MTHOMNFCERecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MTHOMNFCERecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/NfeAutorizacao4")]
        public string Connect_MTPRONFCERecepcao_NfeAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCERecepcao_NfeAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/NfeConsulta4")]
        public string Connect_MTPRONFCEConsulta_NfeConsulta4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCEConsulta_NfeConsulta4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/NfeInutilizacao4")]
        public string Connect_MTPRONFCEInutilizacao_NfeInutilizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCEInutilizacao_NfeInutilizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/NFeRetAutorizacao4")]
        public string Connect_MTPRONFCERetRecepcao_NfeRetAutorizacao4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCERetRecepcao_NfeRetAutorizacao4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/NfeStatusServico4")]
        public string Connect_MTPRONFCEStatusServico_NfeStatusServico4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCEStatusServico_NfeStatusServico4"]));
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://nfce.sefaz.mt.gov.br/nfcews/services/RecepcaoEvento4")]
        public string Connect_MTPRONFCERecepcaoEvento_RecepcaoEvento4
        {
            get
            {
                return ((string)(this["Connect_MTPRONFCERecepcaoEvento_RecepcaoEvento4"]));
            }
        }

        // Empty: each client calls the address of its own setting above. Set in Connect.exe.config
        // (for example http://127.0.0.1:8090) to send every call to that host instead, keeping the
        // path: runs and tests point it at the stand-in SEFAZ server on this machine.
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string EnderecoSefaz
        {
            get
            {
                return ((string)(this["EnderecoSefaz"]));
            }
        }
    }
}
