using DevExpress.Web;

namespace Lib
{
    /// <summary>Grid helpers.</summary>
    public static class GridViewDX
    {
        /// <summary>Focuses the row whose key (KeyFieldName) is the given value and shows its page; nothing changes when
        /// no row has it.</summary>
        public static void PosicionaLinha(ASPxGridView grid, string chave)
        {
            int indice = grid.FindVisibleIndexByKeyValue(chave);
            if (indice < 0) return;
            grid.PageIndex = indice / grid.SettingsPager.PageSize;
            grid.FocusedRowIndex = indice;
        }
    }
}
