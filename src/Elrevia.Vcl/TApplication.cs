using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The program: its forms, main form, title and message loop.</summary>
    [TUnitName("Elrevia.Vcl.Forms")]
    public class TApplication : Component {
        TCustomForm FMainForm;
        System.Windows.Forms.Control FHandleWindow;
        bool FTerminated;
        public string Title = "";
        public string HelpFile = "";
        public bool ShowMainForm = true;
        /// <summary>Whether the main form stands on the task bar (a WinForms form always does).</summary>
        public bool MainFormOnTaskBar;
        public TNotifyEvent OnIdle;
        public TExceptionEvent OnException;
        public string ExeName = System.Reflection.Assembly.GetEntryAssembly() == null ? "" : System.Reflection.Assembly.GetEntryAssembly().Location;

        public TApplication(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            // Exceptions raised while a message is handled are shown (or given to OnException) and the program goes on.
            if (Elrevia.Vcl.Units.Classes.ApplicationHandleException == null) {
                Elrevia.Vcl.Units.Classes.ApplicationHandleException = HandleException;
                System.Windows.Forms.Application.ThreadException += (sender, e) => HandleException(this, e.Exception);
            }
        }

        public TCustomForm MainForm { get { return FMainForm; } }

        public bool Terminated { get { return FTerminated; } }

        /// <summary>The application's hidden window.</summary>
        public IntPtr Handle {
            get {
                if (FHandleWindow == null) {
                    FHandleWindow = new System.Windows.Forms.Control();
                }
                return FHandleWindow.Handle;
            }
        }

        public void Initialize() {
            FTerminated = false;
        }

        /// <summary>
        /// Makes a form (or data module) owned by the application and stores it in Reference. The
        /// class comes as a System.Type, a class reference (metaclass instance) or its base type.
        /// The first form made becomes the main form.
        /// </summary>
        public void CreateForm(object InstanceClass, ref object Reference) {
            object instance;
            __na21253d601aa31a4612b438b meta = InstanceClass as __na21253d601aa31a4612b438b;
            Type type = InstanceClass as Type;
            if (meta != null) {
                instance = meta.__n44d8890f883820620ec58307(this);
            } else if (type != null && typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(type)) {
                instance = ((__na21253d601aa31a4612b438b)Activator.CreateInstance(type, true)).__n44d8890f883820620ec58307(this);
            } else if (type != null) {
                instance = Activator.CreateInstance(type, new object[] { this });
            } else {
                throw new ArgumentException("CreateForm: not a class reference", "InstanceClass");
            }
            Reference = instance;
            TCustomForm form = instance as TCustomForm;
            if (FMainForm == null && form != null) {
                FMainForm = form;
            }
        }

        public void CreateForm(Type InstanceClass, out TCustomForm Reference) {
            object reference = null;
            CreateForm(InstanceClass, ref reference);
            Reference = (TCustomForm)reference;
        }

        /// <summary>Runs the message loop until the main form closes, then frees the forms the application owns (and their components).</summary>
        public void Run() {
            if (FMainForm == null || FTerminated) {
                return;
            }
            System.Windows.Forms.Form window = (System.Windows.Forms.Form)FMainForm.Window;
            if (ShowMainForm) {
                FMainForm.Visible = true;
            }
            System.Windows.Forms.Application.Run(window);
            FTerminated = true;
            TComponentHelper.DestroyComponents(this);
            FMainForm = null;
        }

        public void Terminate() {
            FTerminated = true;
            if (FMainForm != null) {
                FMainForm.Close();
            }
            System.Windows.Forms.Application.ExitThread();
        }

        public void ProcessMessages() {
            System.Windows.Forms.Application.DoEvents();
        }

        public void HandleMessage() {
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>Shows a message box; Flags are the MB_* values, the result the ID* value of the button pressed.</summary>
        public int MessageBox(string Text, string Caption, int Flags) {
            System.Windows.Forms.MessageBoxButtons buttons = (System.Windows.Forms.MessageBoxButtons)(Flags & 0xF);
            System.Windows.Forms.MessageBoxIcon icon = (System.Windows.Forms.MessageBoxIcon)(Flags & 0xF0);
            return (int)System.Windows.Forms.MessageBox.Show(Text, Caption ?? Title, buttons, icon);
        }

        /// <summary>Handles the exception being handled now (ExceptObject): OnException, or else ShowException; EAbort is silent.</summary>
        public void HandleException(object Sender) {
            HandleException(Sender, Elrevia.Delphi.Units.System.ExceptObject() as Exception);
        }

        void HandleException(object Sender, Exception E) {
            if (E == null || E is EAbort) return;
            if (OnException != null) OnException(Sender, E);
            else ShowException(E);
        }

        public void ShowException(Exception E) {
            System.Windows.Forms.MessageBox.Show(E.Message, Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        public void Minimize() {
            if (FMainForm != null) {
                FMainForm.WindowState = TWindowState.wsMinimized;
            }
        }

        public void Restore() {
            if (FMainForm != null) {
                FMainForm.WindowState = TWindowState.wsNormal;
            }
        }

        public void BringToFront() {
            if (FMainForm != null) {
                FMainForm.Window.BringToFront();
            }
        }
    }
}
