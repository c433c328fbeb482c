/*
 * Provides the modal dialog that manages the Rave blob stored inside a TRvProject: it can load the
 * blob from a file, clear it, or pick a file to become the project's ProjectFile. The caller
 * assigns RaveProject before showing the form. The handlers then act on that project directly and
 * set RaveProjectModified after a load or clear, and the caller reads that flag once the form
 * closes. UpdateForm refreshes the timestamp label after each change.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using System;
using System.ComponentModel;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    #region TExeForm

    [TUnitName("Taldara.Rave.RpExeFrm")]
    public class TExeForm : TForm
    {
        public TOpenDialog OpenDialog1;
        public TPanel Panel1;
        public TBitBtn ClearBtn;
        public TBitBtn SaveBtn;
        public TBitBtn LoadBtn;
        public TBitBtn CloseBtn;
        public TLabel Label1;
        public TEdit FileNameEdit;
        public TBevel Bevel1;
        public TPanel Panel2;
        public TLabel DateTimeLabel;
        public TLabel Label2;
        public TSpeedButton SpeedButton1;
        public TSaveDialog SaveDialog1;
        internal TRvProject FRaveProject;
        /// <summary>
        /// Stays false unless a load completes or a clear runs; the caller reads it after ShowModal
        /// to decide whether to flag a change.
        /// </summary>
        internal Boolean FRaveProjectModified;

        public void LoadBtnClick(Object Sender)
        {
            // A missing file only shows a message and leaves the project and the modified flag
            // untouched.
            if ((SysUtils.FileExists(FileNameEdit.Text)))
            {
                // The stream is opened read-only and freed in finally, so the file is closed even
                // if LoadRaveBlob raises; in that case UpdateForm and the flag below are skipped.
                TFileStream Stream = new TFileStream(FileNameEdit.Text, SysUtils.fmOpenRead);
                try
                {
                    RaveProject.LoadRaveBlob(Stream);
                }
                finally
                {
                    Stream.Free();
                }
                UpdateForm();
                RaveProjectModified = true;
            }
            else
            {
                Dialogs.ShowMessage("\rFile Does Not Exist:\r" + FileNameEdit.Text);
            }
        }

        public void ClearBtnClick(Object Sender)
        {
            RaveProject.ClearRaveBlob();
            UpdateForm();
            RaveProjectModified = true;
        }

        public void FormShow(Object Sender)
        {
            // Shows the project's current ProjectFile as the default path for loading.
            FileNameEdit.Text = RaveProject.ProjectFile;
            UpdateForm();
        }

        public void SpeedButton1Click(Object Sender)
        {
            // Starts browsing in the folder of the typed path, e.g. "Reports\" for
            // "Reports\a.rav", or in the current directory when the text has no folder part.
            if ((SysUtils.ExtractFilePath(FileNameEdit.Text) != ""))
            {
                OpenDialog1.InitialDir = SysUtils.ExtractFilePath(FileNameEdit.Text);
            }
            else
            {
                OpenDialog1.InitialDir = SysUtils.GetCurrentDir();
            }

            if ((OpenDialog1.Execute()))
            {
                FileNameEdit.Text = SysUtils.Trim(OpenDialog1.FileName);
                // Picking a file only fills the edit box; ProjectFile changes only on Yes, and
                // nothing is loaded until LoadBtnClick runs.
                if ((Dialogs.MessageDlg("Do you want to use this as your ProjectFile?", TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Elrevia.Vcl.Units.Controls.mrYes))
                {
                    RaveProject.ProjectFile = FileNameEdit.Text;
                }
            }
        }

        internal void UpdateForm()
        {
            // Uses the same below-1.0 rule as the StoreRAV property editor to show "(none)" when
            // no blob is stored.
            if ((RaveProject.RaveBlobDateTime < 1.0))
            {
                DateTimeLabel.Caption = "(none)";
            }
            else
            {
                DateTimeLabel.Caption = SysUtils.FormatDateTime("ddddd t", RaveProject.RaveBlobDateTime);
            }
        }

        [Browsable(false)]
        public TRvProject RaveProject
        {
            get
            {
                return FRaveProject;
            }
            set
            {
                FRaveProject = value;
            }
        }

        [Browsable(false)]
        public Boolean RaveProjectModified
        {
            get
            {
                return FRaveProjectModified;
            }
            set
            {
                FRaveProjectModified = value;
            }
        }

        public TExeForm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }

    #endregion
}

namespace Taldara.Rave.Units
{

public sealed class RpExeFrm
{
    public static TExeForm ExeForm;

    static RpExeFrm()
    {
    }
}

}
