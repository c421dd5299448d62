using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Common
{
    /// <summary>
    /// 通用界面方法
    /// </summary>
    public static class GenericCommon
    {
        /// <summary>
        /// Sets the view's caption and the caption of each named column.
        /// </summary>
        public static void GridViewSetCaption(GridView view, string viewCaption, string[] fieldNames, string[] captions)
        {
            view.ViewCaption = viewCaption;
            for (int i = 0; i < fieldNames.Length; i++)
            {
                view.Columns[fieldNames[i]].Caption = captions[i];
            }
        }
    }
}
