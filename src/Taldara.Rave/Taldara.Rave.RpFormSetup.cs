/*
 * Drives a print setup dialog with two modes chosen by PreviewSetup. In preview mode it edits the
 * page range, copies, collation and duplex of FilePrinter. Otherwise it picks the destination as
 * printer, preview or file, plus the file format. FormShow fills the format list with
 * GetRenderList, refreshes the printer caption with UpdateForm, and enables controls from the
 * SystemSetups flags and the current device. The click handlers then toggle dependent controls as
 * the user works. bbtnOKClick writes the choices back to ReportSystem and its SystemPrinter.
 */
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using System;

namespace Taldara.Rave {
    [Elrevia.Delphi.TUnitName("Taldara.Rave.RpFormSetup")]
    public partial class TRPSetupForm : TForm {
        public TGroupBox DestGB;
        public TRadioButton PrinterRB;
        public TRadioButton PreviewRB;
        public TRadioButton FileRB;
        public TEdit editFileName;
        public TButton bbtnOK;
        public TButton CancelBB;
        public TButton SetupBB;
        public TGroupBox RangeGB;
        public TSpeedButton FileNameSB;
        public TSaveDialog dlogSave;
        public TRadioButton AllRB;
        public TRadioButton SelectionRB;
        public TRadioButton PagesRB;
        public TLabel FromLabel;
        public TEdit FromED;
        public TLabel ToLabel;
        public TEdit ToED;
        public TLabel SelectionLabel;
        public TEdit SelectionED;
        public TGroupBox GroupBox1;
        public TLabel PrinterLabel;
        public TGroupBox GroupBox2;
        public TEdit CopiesED;
        public TLabel CopiesLabel;
        public TCheckBox CollateCK;
        public TCheckBox DuplexCK;
        public TPageControl PageControl1;
        public TTabSheet TabSheet1;
        public TTabSheet TabSheet2;
        public TComboBox cboxFormat;
        public TLabel Label1;
        /// <summary>
        /// Read by FormShow and bbtnOKClick, so it must be set before the form is shown; true
        /// selects the page-range tab instead of the destination tab.
        /// </summary>
        public bool PreviewSetup;
        
        public TRPSetupForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
        
        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TRPSetupForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 formOptions)
            : base(AOwner, Dummy, formOptions)
        {
        }
        
        /// <summary>
        /// Stores the device's current default paper source in SetupBin before opening the printer
        /// dialog, so it can be compared with the source afterwards. If the dialog changed the
        /// DevMode and the source differs, IgnoreNDRBin is set and SetupBin takes the new source.
        /// The caption is refreshed in every case once a device exists.
        /// </summary>
        public void SetupBBClick(object Sender) {
            var rpDev = RpDevice.RPDev();
            if (rpDev != null) {
                rpDev.SetupBin = rpDev.DevMode.dmDefaultSource;
                rpDev.PrinterSetupDialog();
                if (rpDev.DevModeChanged) {
                    rpDev.IgnoreNDRBin = (rpDev.SetupBin != rpDev.DevMode.dmDefaultSource);
                    if (rpDev.IgnoreNDRBin) {
                        rpDev.SetupBin = rpDev.DevMode.dmDefaultSource;
                    }
                }
                UpdateForm();
            }
        }
        
        public void FileNameSBClick(object Sender) {
            if (dlogSave.Execute()) {
                editFileName.Text = dlogSave.FileName;
                // Filter entries are 1-based and the combo is 0-based; both come from
                // GetRenderList in the same leading order, so an offset of one keeps them in step.
                cboxFormat.ItemIndex = (dlogSave.FilterIndex - 1);
            }
        }
        
        /// <summary>
        /// Range inputs stay hidden until PagesRB or SelectionRB shows them, and the file inputs
        /// stay disabled until FileRB enables them; FormShow later chooses the tab.
        /// </summary>
        public void FormCreate(object Sender) {
            FromLabel.Hide();
            FromED.Hide();
            ToLabel.Hide();
            ToED.Hide();
            PageControl1.ActivePage = null;
            SelectionLabel.Enabled = false;
            SelectionED.Enabled = false;
            editFileName.Enabled = false;
            FileNameSB.Enabled = false;
        }
        
        /// <summary>
        /// Acts only when the sender is now checked, so an event from a button being unchecked
        /// changes nothing; it swaps the selection field for the From/To fields.
        /// </summary>
        public void PagesRBClick(object Sender) {
            var rb = (TRadioButton)Sender;
            if (rb.Checked)
            {
                SelectionLabel.Hide();
                SelectionED.Hide();
                FromLabel.Enabled = true;
                FromLabel.Show();
                FromED.Enabled = true;
                FromED.Show();
                ToLabel.Enabled = true;
                ToLabel.Show();
                ToED.Enabled = true;
                ToED.Show();
            }
        }
        
        public void SelectionRBClick(object Sender) {
            var rb = (TRadioButton)Sender;
            if (rb.Checked)
            {
                FromLabel.Hide();
                FromED.Hide();
                ToLabel.Hide();
                ToED.Hide();
                SelectionLabel.Enabled = true;
                SelectionLabel.Show();
                SelectionED.Enabled = true;
                SelectionED.Show();
            }
        }
        
        /// <summary>
        /// Disables but does not hide whichever range fields are visible, so they stay on screen
        /// greyed out.
        /// </summary>
        public void AllRBClick(object Sender) {
            SelectionLabel.Enabled = false;
            SelectionED.Enabled = false;
            FromLabel.Enabled = false;
            FromED.Enabled = false;
            ToLabel.Enabled = false;
            ToED.Enabled = false;
        }
        
        /// <summary>
        /// Copies, collate and duplex are enabled only when the sender is PrinterRB; any other
        /// sender disables them. OK is always enabled here because no file name is needed.
        /// </summary>
        public void PrinterRBClick(object Sender) {
            editFileName.Enabled = false;
            FileNameSB.Enabled = false;
            cboxFormat.Enabled = false;
            bbtnOK.Enabled = true;
            SetupBB.Enabled = ((ReportSystem.SystemSetups & TSystemSetups.ssAllowPrinterSetup) != 0);
            CopiesED.Enabled = object.Equals(Sender, PrinterRB);
            CollateCK.Enabled = object.Equals(Sender, PrinterRB);
            DuplexCK.Enabled = object.Equals(Sender, PrinterRB);
        }
        
        public void FileRBClick(object Sender) {
            editFileName.Enabled = true;
            FileNameSB.Enabled = true;
            cboxFormat.Enabled = true;
            SetupBB.Enabled = ((ReportSystem.SystemSetups & TSystemSetups.ssAllowPrinterSetup) != 0);
            // OK needs a file name with non-blank text, the same rule editFileNameChange applies
            // while typing.
            bbtnOK.Enabled = (Elrevia.Vcl.Units.SysUtils.Trim(editFileName.Text) != "");
        }
        
        /// <summary>
        /// GetRenderList must run first so the format index checks and the dialog filter see the
        /// full list. In preview mode the range is prefilled from FilePrinter.Pages; with 12 pages,
        /// From is "1", To is "12" and Selection is "1-12".
        /// </summary>
        public void FormShow(object Sender) {
            GetRenderList();
            var system = ReportSystem;
            UpdateForm();
            if (PreviewSetup) {
                PageControl1.ActivePage = TabSheet2;
                FromED.Text = "1";
                ToED.Text = Elrevia.Vcl.Units.SysUtils.IntToStr(FilePrinter.Pages);
                SelectionED.Text = ("1-" + Elrevia.Vcl.Units.SysUtils.IntToStr(FilePrinter.Pages));
            } else {
                PageControl1.ActivePage = TabSheet1;
                // Falls back to the first native format when nothing is selected.
                if (cboxFormat.ItemIndex < 0) {
                    cboxFormat.ItemIndex = 0;
                }
                
                var rpDev = RpDevice.RPDev();
                // Without a usable printer, the printer and file destinations are disabled
                // whatever the flags say, and preview is checked only if it is allowed.
                if (rpDev == null || rpDev.InvalidPrinter()) {
                    PrinterRB.Enabled = false;
                    FileRB.Enabled = false;
                    if ((system.SystemSetups & TSystemSetups.ssAllowDestPreview) == 0) {
                        PreviewRB.Enabled = false;
                    } else {
                        PreviewRB.Checked = true;
                    }
                } else {
                    if ((system.SystemSetups & TSystemSetups.ssAllowDestPrinter) == 0) {
                        PrinterRB.Enabled = false;
                    }
                    if ((system.SystemSetups & TSystemSetups.ssAllowDestPreview) == 0) {
                        PreviewRB.Enabled = false;
                    }
                    if ((system.SystemSetups & TSystemSetups.ssAllowDestFile) == 0) {
                        FileRB.Enabled = false;
                    }
                    // Only one destination is checked from DefaultDest; a destination that a flag
                    // disabled above can still be the checked one.
                    switch (system.DefaultDest) {
                        case TReportDest.rdPrinter:
                            PrinterRB.Checked = true;
                            break;
                        case TReportDest.rdPreview:
                            PreviewRB.Checked = true;
                            break;
                        case TReportDest.rdFile:
                            FileRB.Checked = true;
                            break;
                    }
                }
            }
            
            var device = RpDevice.RPDev();
            // The copies text is still filled from SystemPrinter so that bbtnOKClick reads a
            // number even when the field is disabled.
            if (device == null || device.InvalidPrinter())
            {
                CollateCK.Enabled = false;
                CopiesED.Enabled = false;
                CopiesLabel.Enabled = false;
                CopiesED.Text = Elrevia.Vcl.Units.SysUtils.IntToStr(system.SystemPrinter.Copies);
                DuplexCK.Enabled = false;
                SetupBB.Enabled = false;
            }
            else 
            {
                if ((system.SystemSetups & TSystemSetups.ssAllowCollate) == 0)
                {
                    CollateCK.Enabled = false;
                }
                CollateCK.Checked = ReportSystem.SystemPrinter.Collate;
                if ((system.SystemSetups & TSystemSetups.ssAllowCopies) == 0)
                {
                    CopiesED.Enabled = false;
                    CopiesLabel.Enabled = false;
                }
                CopiesED.Text = Elrevia.Vcl.Units.SysUtils.IntToStr(system.SystemPrinter.Copies);
                if ((system.SystemSetups & TSystemSetups.ssAllowDuplex) == 0)
                {
                    DuplexCK.Enabled = false;
                }
                DuplexCK.Checked = ReportSystem.SystemPrinter.Duplex != TDuplex.dupSimplex;
                if ((system.SystemSetups & TSystemSetups.ssAllowPrinterSetup) == 0)
                {
                    SetupBB.Enabled = false;
                }
            }
        }
        
        public void bbtnOKClick(object Sender) {
            var system = ReportSystem;
            int tempCopies;
            // Preview mode starts from pages 1 to 9999 and an empty selection, so a range button
            // that is not checked leaves the whole document selected.
            if (PreviewSetup) {
                FilePrinter.FirstPage = 1;
                FilePrinter.LastPage = 9999;
                FilePrinter.Selection = "";
                if (SelectionRB.Checked) {
                    FilePrinter.Selection = SelectionED.Text;
                } else if (PagesRB.Checked) {
                    // Empty or non-numeric text leaves the default bound in place, as TryStrToInt
                    // does for copies.
                    if (Elrevia.Vcl.Units.SysUtils.TryStrToInt(FromED.Text, out int fromPage)) {
                        FilePrinter.FirstPage = fromPage;
                    }
                    if (Elrevia.Vcl.Units.SysUtils.TryStrToInt(ToED.Text, out int toPage)) {
                        FilePrinter.LastPage = toPage;
                    }
                }
                if ((system.SystemSetups & TSystemSetups.ssAllowCopies) != 0) {
                    if (Elrevia.Vcl.Units.SysUtils.TryStrToInt(CopiesED.Text, out tempCopies)) {
                        FilePrinter.Copies = tempCopies;
                    }
                }
                if ((system.SystemSetups & TSystemSetups.ssAllowCollate) != 0) {
                    FilePrinter.Collate = CollateCK.Checked;
                }
                if ((system.SystemSetups & TSystemSetups.ssAllowDuplex) != 0) {
                    // A checked box keeps any duplex mode already set and only turns simplex into
                    // vertical; unchecking always forces simplex.
                    if (DuplexCK.Checked) {
                        if (FilePrinter.Duplex == TDuplex.dupSimplex) {
                            FilePrinter.Duplex = TDuplex.dupVertical;
                        }
                    } else {
                        FilePrinter.Duplex = TDuplex.dupSimplex;
                    }
                }
            } else if (PrinterRB.Checked) {
                system.ReportDest = TReportDest.rdPrinter;
                system.OutputFileName = "";
            } else if (PreviewRB.Checked) {
                system.ReportDest = TReportDest.rdPreview;
                system.OutputFileName = "";
            } else {
                system.ReportDest = TReportDest.rdFile;
                system.OutputFileName = Elrevia.Vcl.Units.SysUtils.Trim(editFileName.Text);
                // Pos returns 0 when no dot appears anywhere in the path, including its folders.
                // So "C:\out.dir\report" gets no ".ndr" added, while "report" becomes
                // "report.ndr".
                if (cboxFormat.ItemIndex == 0) {
                    if (Elrevia.Delphi.Units.System.Pos(".", system.OutputFileName) < 1)
                    {
                        system.OutputFileName += ".ndr";
                    }
                    ReportSystem.DoNativeOutput = false;
                    ReportSystem.RenderObject = null;
                } else if (cboxFormat.ItemIndex == 1) {
                    if (Elrevia.Delphi.Units.System.Pos(".", system.OutputFileName) < 1)
                    {
                        system.OutputFileName += ".prn";
                    }
                    // Index 1 is the second built-in format and is the only one that sets
                    // DoNativeOutput.
                    ReportSystem.DoNativeOutput = true;
                    ReportSystem.RenderObject = null;
                } else {
                    ReportSystem.DoNativeOutput = false;
                    // Items from index 2 onward carry their renderer as the list item's object.
                    ReportSystem.RenderObject = (cboxFormat.Items.get_Objects(cboxFormat.ItemIndex) as TRPRender);
                    if (Elrevia.Delphi.Units.System.Pos(".", system.OutputFileName) < 1) {
                        TRPRender localRender = ReportSystem.RenderObject;
                        // Appends the renderer's extension without its first character; for a
                        // five-character extension, the last four characters are added.
                        system.OutputFileName += localRender.FileExtension.Substring(2 - 1, ((localRender.FileExtension != null) ? localRender.FileExtension.Length : 0) - 1);
                    }
                }
            }
            
            // Runs in every mode, including preview setup, so the chosen copies, collation and
            // duplex also reach SystemPrinter; an unparsable copies count leaves the old value.
            if ((system.SystemSetups & TSystemSetups.ssAllowCopies) != 0) {
                if (Elrevia.Vcl.Units.SysUtils.TryStrToInt(CopiesED.Text, out tempCopies)) {
                    system.SystemPrinter.Copies = tempCopies;
                }
            }
            if ((system.SystemSetups & TSystemSetups.ssAllowCollate) != 0) {
                system.SystemPrinter.Collate = CollateCK.Checked;
            }
            if ((system.SystemSetups & TSystemSetups.ssAllowDuplex) != 0) {
                if (DuplexCK.Checked) {
                    if (system.SystemPrinter.Duplex == TDuplex.dupSimplex) {
                        system.SystemPrinter.Duplex = TDuplex.dupVertical;
                    }
                } else {
                    system.SystemPrinter.Duplex = TDuplex.dupSimplex;
                }
            }
        }
        
        public void editFileNameChange(object Sender) {
            bbtnOK.Enabled = (Elrevia.Vcl.Units.SysUtils.Trim(editFileName.Text) != "");
        }
        
        /// <summary>
        /// Lets through only digits and backspace unless the sender is editFileName; any other key
        /// becomes #0, which cancels the keystroke. Pos is 1-based, so a result of 0 means the key
        /// was not found.
        /// </summary>
        public void FormKeyPress(object Sender, ref char Key) {
            string num = "0123456789" + "\b";
            if ((!object.Equals(Sender, editFileName) && Elrevia.Delphi.Units.System.Pos(Key.ToString(), num) <= 0)) {
                Key = default;
            }
        }
        
        /// <summary>
        /// Same filter as FormKeyPress, with '-' and ',' added so that ranges such as "1-3,5" can
        /// be typed.
        /// </summary>
        public void SelectionEDKeyPress(object Sender, ref char Key) {
            string num = "0123456789-,\b";
            if ((!object.Equals(Sender, editFileName) && Elrevia.Delphi.Units.System.Pos(Key.ToString(), num) <= 0)) {
                Key = default;
            }
        }
        
        public void cboxFormatChange(object Sender) {
            dlogSave.FilterIndex = ((TComboBox)Sender).ItemIndex + 1;
        }

        /// <summary>
        /// The device is switched to dsIC before Device and Output are read. When Output is
        /// non-empty the caption reads "device on output", and the string is translated after it is
        /// formatted.
        /// </summary>
        internal void UpdateForm() {
            var rpDev = RpDevice.RPDev();
            if (rpDev == null || rpDev.Printers.Count == 0) {
                PrinterLabel.Caption = RpDefine.Trans("No printers installed!");
            } else {
                rpDev.State = TDeviceState.dsIC;
                if (rpDev.Output == "") {
                    PrinterLabel.Caption = rpDev.Device;
                } else {
                    StringTranslator translate = RpDefine.Trans;
                    object[] args = new object[] { rpDev.Device, rpDev.Output };
                    PrinterLabel.Caption = translate(Elrevia.Vcl.Units.SysUtils.Format("%s on %s", args));
                }
            }
        }

        /// <summary>
        /// The two built-in formats are inserted at indexes 0 and 1 after the renderers are added,
        /// which pushes the renderers to index 2 onward; this is the layout that bbtnOKClick and
        /// the filter index rely on.
        /// </summary>
        internal void GetRenderList() {
            cboxFormat.Items.Clear();
            if (RpRender.RenderList != null) {
                RpRender.GetRenderList(cboxFormat.Items);
            }
            cboxFormat.Items.Insert(0, RpDefine.Trans(OutputFormatNames.DefOutputStr[0]));
            cboxFormat.Items.Insert(1, RpDefine.Trans(OutputFormatNames.DefOutputStr[1]));
            dlogSave.Filter = OutputFormatNames.DefOutputStr[0] + "|*.NDR|" + OutputFormatNames.DefOutputStr[1] + "|*.PRN";
            if (RpRender.GetRenderFilter() != "") {
                dlogSave.Filter = dlogSave.Filter + "|" + RpRender.GetRenderFilter();
            }
        }
    }
}
