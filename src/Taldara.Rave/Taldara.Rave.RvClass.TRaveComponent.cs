using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    // The TRaveComponent virtuals its descendants override (report start/end, data start/end,
    // printing, reference replacement, design-state saving), in the pattern of BeforePrint/Print.
    public partial class TRaveComponent
    {
        /// <summary>Runs the before-report hooks, then lets every child prepare.</summary>
        protected internal virtual void BeforeReport()
        {
            if (FOnBeforeReport != null)
            {
                FOnBeforeReport.Execute();
            }
            if (get_BeforeReportEvent() != null)
            {
                get_BeforeReportEvent().Invoke();
            }
            for (int I = 0; I < ChildCount; I++)
            {
                GetChild(I).BeforeReport();
            }
        }

        /// <summary>Lets every child finish, then runs the after-report hooks.</summary>
        protected internal virtual void AfterReport()
        {
            for (int I = 0; I < ChildCount; I++)
            {
                GetChild(I).AfterReport();
            }
            if (FOnAfterReport != null)
            {
                FOnAfterReport.Execute();
            }
            if (get_AfterReportEvent() != null)
            {
                get_AfterReportEvent().Invoke();
            }
        }

        /// <summary>Called when OldItem is replaced by NewItem (or removed, NewItem null); holders of references override it.</summary>
        protected internal virtual void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
        }

        /// <summary>Data-aware components open their data here before a report prints.</summary>
        protected internal virtual void InitData()
        {
        }

        protected internal virtual void DoneData()
        {
        }

        /// <summary>Prints this component and then its printable children between BeforePrint and AfterPrint.</summary>
        protected internal virtual void PrintAll(TBaseReport Report)
        {
            BeforePrint();
            try
            {
                Print(Report);
                for (int I = 0; I < ChildCount; I++)
                {
                    if (GetChild(I).AllowPrint())
                    {
                        GetChild(I).PrintAll(Report);
                    }
                }
            }
            finally
            {
                AfterPrint();
            }
        }

        /// <summary>Called after the project is loaded, once every component exists.</summary>
        protected internal virtual void PostLoad()
        {
            for (int I = 0; I < ChildCount; I++)
            {
                GetChild(I).PostLoad();
            }
        }

        /// <summary>True when the component has nothing left to print on later pages.</summary>
        protected internal virtual bool GetDonePrinting()
        {
            return true;
        }

        protected internal virtual void DestroyChildren()
        {
            for (int I = ChildCount - 1; I >= 0; I--)
            {
                TObjectHelper.Free(GetChild(I));
            }
        }

        /// <summary>
        /// Saves the designed state of the children, then this component's designed state also
        /// becomes its adjusted state (the one each print pass starts from through RestoreAdjusted).
        /// </summary>
        protected internal virtual void SaveDesigned()
        {
            for (int I = 0; I < ChildCount; I++)
            {
                GetChild(I).SaveDesigned();
            }
            SaveAdjusted();
        }

        protected internal virtual void RestoreDesigned()
        {
            for (int I = 0; I < ChildCount; I++)
            {
                GetChild(I).RestoreDesigned();
            }
        }

        protected internal virtual void SaveAdjusted()
        {
        }

        protected internal virtual void RestoreAdjusted()
        {
        }

        /// <summary>Project items prepare their event module before a report runs (the scripting engine is inert).</summary>
        protected internal virtual void PrepareModule()
        {
        }
    }
}
