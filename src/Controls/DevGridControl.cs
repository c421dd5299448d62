namespace Torvoza.Controls
{
    /// <summary>
    /// 程序的表格控件
    /// </summary>
    public class DevGridControl : DevExpress.XtraGrid.GridControl
    {
    }
}
