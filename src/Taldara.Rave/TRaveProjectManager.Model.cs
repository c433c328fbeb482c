using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>The project's component lookup and the new-report step of New and DeleteItem.</summary>
    public partial class TRaveProjectManager
    {
        /// <summary>
        /// Finds a component by name. "Item.Name" looks in the owner of DefRoot so named, else in the
        /// named project item (report, global page or data object); a plain name looks in DefRoot
        /// and then in each of its owners, and last in the whole project.
        /// </summary>
        public TRaveComponent FindRaveComponent(string Name, TRaveComponent DefRoot)
        {
            if (string.IsNullOrEmpty(Name))
                return null;
            int P = Name.IndexOf('.');
            if (P >= 0)
            {
                // "Page1.Band1" of a reference read from a report: the Page1 that owns DefRoot (every
                // report has its own)
                Component Root = DefRoot;
                while (Root != null && !(Root is TRaveComponent && SysUtils.SameText(TComponentHelper.get_Name(Root), Name.Substring(0, P))))
                    Root = TComponentHelper.get_Owner(Root);
                if (Root == null)
                    Root = FindRaveComponent(Name.Substring(0, P), null);
                return Root == null ? null : FindRaveComponent(Name.Substring(P + 1), (TRaveComponent)Root);
            }
            for (Component Root = DefRoot; Root != null; Root = TComponentHelper.get_Owner(Root))
            {
                if (Root is TRaveComponent && SysUtils.SameText(TComponentHelper.get_Name(Root), Name))
                    return (TRaveComponent)Root;
                TRaveComponent Found = FindOwnedComponent(Root, Name);
                if (Found != null)
                    return Found;
                if (Root == this)
                    return null;
            }
            return FindOwnedComponent(this, Name);
        }

        private static TRaveComponent FindOwnedComponent(Component Root, string Name)
        {
            TRaveComponent Result = TComponentHelper.FindComponent(Root, Name) as TRaveComponent;
            for (int I = 0; Result == null && I < TComponentHelper.get_ComponentCount(Root); I++)
                Result = FindOwnedComponent(TComponentHelper.get_Components(Root, I), Name);
            return Result;
        }

        /// <summary>Adds a report with one page and makes it the active report.</summary>
        public TRaveReport NewReport()
        {
            TRaveReport report = new TRaveReport(this);
            report.Parent = this;
            report.Name = GetUniqueName("Report", this, false);
            ReportList.Add(report);
            RvClass.AddComponent(report);
            report.FirstPage = report.NewPage();
            ActivateReport(report);
            DataChanged = true;
            return report;
        }
    }
}
