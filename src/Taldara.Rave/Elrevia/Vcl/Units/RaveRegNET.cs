/*
 * Registers design-time support for the Rave report components: three property editors and a
 * component editor for TRvProject, plus thirteen component classes placed on the "Rave" palette
 * page. The Engine editor fills its drop-down with names taken from the designer root's
 * components. The ProjectFile editor browses for a .rav file. The StoreRAV editor shows the stored
 * blob's timestamp read-only and opens TExeForm to change it, telling the designer about a change
 * only when that form reports one.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Design;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Elrevia.Vcl.Design.Units;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using RaveRegNET.Units;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Elrevia.Vcl.Units
{

internal sealed class ShellAPI
{
    [DllImport(@"shell32.dll", SetLastError = true, CharSet = CharSet.Auto), SuppressUnmanagedCodeSecurity]
    [return: HINST]
    internal static extern Int32 ShellExecute([HWND] UInt32 hWnd, IntPtr Operation, String FileName, String Parameters, String Directory, Int32 ShowCmd);

    static ShellAPI()
    {
    }
}

}

namespace RaveRegNET
{
    #region TRaveProjectEditor

    [TUnitName("RaveRegNET")]
    public class TRaveProjectEditor : TComponentEditor
    {
        /// <summary>
        /// Returns the same caption for any Index; GetVerbCount reports a single verb, so only
        /// index 0 applies.
        /// </summary>
        public override String GetVerb(Int32 Index)
        {
            String result;
            result = "Rave Visual &Designer...";
            return result;
        }

        public override Int32 GetVerbCount()
        {
            Int32 result;
            result = 1;
            return result;
        }

        public TRaveProjectEditor(System.ComponentModel.Component AComponent, IDesigner ADesigner) : 
                base(AComponent, ADesigner)
        {
        }
    }

    #endregion

    #region TReportEngineProperty

    [TUnitName("RaveRegNET")]
    public class TReportEngineProperty : TComponentProperty
    {
        /// <summary>
        /// paValueList makes the designer show a drop-down filled by GetValues, and paSortList
        /// sorts that list.
        /// </summary>
        public override TPropertyAttributes GetAttributes()
        {
            TPropertyAttributes result;
            result = TPropertyAttributes.paValueList | TPropertyAttributes.paSortList;
            return result;
        }

        public override void GetValues(TGetStrProc Proc)
        {
            int i;
            System.ComponentModel.Component c;
            // Scans only components owned directly by the designer root, e.g. a root owning a
            // TRvSystem, a button and a TRvNDRWriter yields two names.
            System.ComponentModel.Component W0 = ((IDesigner60)Designer).GetRoot();
            int loopTerm0 = TComponentHelper.get_ComponentCount(W0) - 1;
            for (i = 0; i <= loopTerm0; i++)
            {
                c = TComponentHelper.get_Components(W0, i);
                // IsInstanceOfType also accepts subclasses, so any descendant of TRvSystem or
                // TRvNDRWriter is offered as an engine.
                if ((typeof(TRvSystem).IsInstanceOfType(c)) || (typeof(TRvNDRWriter).IsInstanceOfType(c)))
                {
                    Proc((String)TComponentHelper.get_Name(c));
                }
            }
        }

        public TReportEngineProperty(IDesigner ADesigner, Int32 APropCount) : 
                base(ADesigner, APropCount)
        {
        }
    }

    #endregion

    #region TRaveProjectFileProperty

    [TUnitName("RaveRegNET")]
    public class TRaveProjectFileProperty : TStringProperty
    {
        public override TPropertyAttributes GetAttributes()
        {
            TPropertyAttributes result;
            // paDialog shows an ellipsis button that calls Edit; paMultiSelect keeps the property
            // editable when several components are selected.
            result = TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect;
            return result;
        }

        public override void Edit()
        {
            TOpenDialog dlg = new TOpenDialog(Forms.Application);
            try
            {
                // Seeds the dialog with the current value so the existing path is preselected; a
                // cancelled dialog leaves the value unchanged.
                dlg.FileName = GetValue();
                dlg.Title = "Select Rave Project File";
                dlg.Filter = "Rave Project (*.rav)|*.rav";

                if ((dlg.Execute()))
                {
                    SetValue(dlg.FileName);
                }
            }
            finally
            {
                // Freed in finally so the dialog is released even if Execute or SetValue raises.
                TObjectHelper.Free(dlg);
            }
        }

        public TRaveProjectFileProperty(IDesigner ADesigner, Int32 APropCount) : 
                base(ADesigner, APropCount)
        {
        }
    }

    #endregion

    #region TRaveStoreRAVProperty

    [TUnitName("RaveRegNET")]
    public class TRaveStoreRAVProperty : TStringProperty
    {
        public override TPropertyAttributes GetAttributes()
        {
            TPropertyAttributes result;
            // paReadOnly blocks typing a value, so the text comes only from GetValue and changes
            // only through the dialog opened by Edit.
            result = TPropertyAttributes.paDialog | TPropertyAttributes.paReadOnly;
            return result;
        }

        public override String GetValue()
        {
            String result;
            TDateTime W0;

            // Only the first selected component is inspected; anything that is not a TRvProject is
            // treated as having no stored blob.
            if ((typeof(TRvProject).IsInstanceOfType(GetComponent(0))))
            {
                W0 = ((TRvProject)GetComponent(0)).RaveBlobDateTime;
            }
            else
            {
                W0 = 0;
            }

            // TDateTime counts days from its epoch, so any value below 1.0, including the 0 set
            // above, is shown as "(none)" instead of a date.
            if ((W0 < 1.0))
            {
                result = "(none)";
            }
            else
            {
                // "ddddd t" formats the short date followed by the short time.
                result = SysUtils.FormatDateTime("ddddd t", W0);
            }

            return result;
        }

        public override void Edit()
        {
            if ((typeof(TRvProject).IsInstanceOfType(GetComponent(0))))
            {
                TExeForm ExeForm = new TExeForm(Forms.Application);
                try
                {
                    // Every TExeForm handler works on RaveProject, so the project is assigned
                    // before the form is shown.
                    ExeForm.RaveProject = ((TRvProject)GetComponent(0));
                    ExeForm.ShowModal();

                    // Modified is called only when the form reports a load or clear, so opening
                    // and closing the form without changes leaves the designer untouched.
                    if ((ExeForm.RaveProjectModified))
                    {
                        Modified();
                    }
                }
                finally
                {
                    ExeForm.Free();
                }
            }
        }

        public TRaveStoreRAVProperty(IDesigner ADesigner, Int32 APropCount) : 
                base(ADesigner, APropCount)
        {
        }
    }

    #endregion

}

namespace RaveRegNET.Units
{

public sealed class RaveRegNET
{
    #region Interface

    public static void Register()
    {
        // Each call binds an editor class to one named TRvProject property of the given declared
        // type, so these editors apply only to those properties.
        DesignIntf.RegisterPropertyEditor(typeof(Boolean), typeof(TRvProject), "StoreRAV", typeof(TRaveStoreRAVProperty));
        DesignIntf.RegisterPropertyEditor(typeof(String), typeof(TRvProject), "ProjectFile", typeof(TRaveProjectFileProperty));
        DesignIntf.RegisterPropertyEditor(typeof(TRpComponent), typeof(TRvProject), "Engine", typeof(TReportEngineProperty));
        DesignIntf.RegisterComponentEditor(typeof(TRvProject), typeof(TRaveProjectEditor));
        // The array size must match the 13 slots filled below; RegisterComponents puts every
        // listed class on the "Rave" palette page.
        TClass[] W0 = new TClass[13];
        W0[0] = typeof(TRvProject);
        W0[1] = typeof(TRvSystem);
        W0[2] = typeof(TRvNDRWriter);
        W0[3] = typeof(TRvCustomConnection);
        W0[4] = typeof(TRvDataSetConnection);
        W0[5] = typeof(TRvTableConnection);
        W0[6] = typeof(TRvQueryConnection);
        W0[7] = typeof(TRvRenderPreview);
        W0[8] = typeof(TRvRenderPrinter);
        W0[9] = typeof(TRvRenderPDF);
        W0[10] = typeof(TRvRenderHTML);
        W0[11] = typeof(TRvRenderRTF);
        W0[12] = typeof(TRvRenderText);
        Classes.RegisterComponents("Rave", W0);
    }

    static RaveRegNET()
    {
    }

    #endregion
}

}
