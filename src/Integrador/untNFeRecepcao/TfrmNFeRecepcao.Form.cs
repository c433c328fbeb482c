/*
 * Runs the form's Executa routine once per creation, using the shared executar flag in
 * untNFeRecepcao.Units.untNFeRecepcao as a one-shot guard. FormCreate arms the flag. When
 * ExibirTelas is false in the loaded configuration, FormShow consumes the flag and runs Executa.
 * Otherwise FormActivate does. The Sair panel highlights on hover and closes the form on click.
 */
namespace untNFeRecepcao {

using System;
using Elrevia.Vcl;

      [Elrevia.Delphi.TUnitName("untNFeRecepcao")]
      public partial class TfrmNFeRecepcao : Elrevia.Vcl.TForm {
        public TImage imgLogomarca;
        public TLabel lblConectando;
        public TLabel lblAguarde;
        public TPanel pnlWebservice;
        public TPanel pnlUF;
        public TPanel pnlAmbiente;
        public TPanel pnlSair;
        public TLabel Label3;
        public TImage Image2;
        public TLabel lblContingencia;
        internal int Sequencial;

                public void FormActivate(Object Sender)
                {


                        if (untNFeRecepcao.Units.untNFeRecepcao.executar)
                        {

                                // The flag is cleared before Executa runs, so any later activation
                                // of the form skips it.
                                untNFeRecepcao.Units.untNFeRecepcao.executar = false;
                                Executa();


                        }


        }

                public void FormCreate(Object Sender)
                {


                        // Arms the one-time run that FormShow or FormActivate will consume.
                        untNFeRecepcao.Units.untNFeRecepcao.executar = true;


        }

                public void FormShow(Object Sender)
                {

                        untClasseConfig.TConfig config = new untClasseConfig.TConfig();
                        config = ((untClasseConfig.TConfig)(config.GerarObjeto()));

                        if (!config.ExibirTelas)
                        {


                                // Clearing the flag stops the FormActivate that follows from
                                // running Executa a second time.
                                untNFeRecepcao.Units.untNFeRecepcao.executar = false;
                                Executa();
                        }

                        config.Free();


        }

                public void pnlSairMouseEnter(Object Sender)
                {


                        untRotinas.Units.untRotinas.MarcaBotao(Sender);


        }

                public void FormMouseEnter(Object Sender)
                {

                        // Hovering over the form itself removes the highlight that
                        // pnlSairMouseEnter applied.
                        untRotinas.Units.untRotinas.DesmarcaBotao(this);


        }

                public void pnlSairClick(Object Sender)
                {


                        Close();


        }
  }
}
