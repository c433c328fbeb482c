using System;
using Elrevia.Vcl;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpRender unit: the list of active renderers by display name, which the setup form
    /// offers as output formats (with their save-dialog filters).
    /// </summary>
    public sealed class RpRender
    {
        /// <summary>Display names with their renderer as object; null until a renderer registers.</summary>
        public static TStringList RenderList;

        public static void RaveRegisterRender(string DisplayName, TRPRender RenderObject)
        {
            if (string.IsNullOrEmpty(DisplayName))
                return;
            if (RenderList == null)
                RenderList = new TStringList();
            if (RenderList.IndexOf(DisplayName) < 0)
                RenderList.AddObject(DisplayName, RenderObject);
        }

        public static void RaveUnRegisterRender(string DisplayName, TRPRender RenderObject)
        {
            if (RenderList == null || string.IsNullOrEmpty(DisplayName))
                return;
            int I = RenderList.IndexOf(DisplayName);
            if (I >= 0 && RenderList.get_Objects(I) == RenderObject)
                RenderList.Delete(I);
        }

        /// <summary>Adds the display names of the active renderers to AList, each with its renderer.</summary>
        public static void GetRenderList(TStrings AList)
        {
            if (RenderList == null)
                return;
            for (int I = 0; I < RenderList.Count; I++)
            {
                TRPRender R = RenderList.get_Objects(I) as TRPRender;
                if (R != null && R.Active)
                    AList.AddObject(RenderList[I], R);
            }
        }

        /// <summary>The save-dialog filter of the active renderers, in list order ("Name|*.ext|...").</summary>
        public static string GetRenderFilter()
        {
            string Result = "";
            if (RenderList == null)
                return Result;
            for (int I = 0; I < RenderList.Count; I++)
            {
                TRPRender R = RenderList.get_Objects(I) as TRPRender;
                if (R == null || !R.Active)
                    continue;
                if (Result != "")
                    Result += "|";
                Result += RenderList[I] + "|" + R.FileExtension;
            }
            return Result;
        }
    }
}
