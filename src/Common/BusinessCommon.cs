using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Torvoza.Common
{
    /// <summary>
    /// 业务通用方法
    /// </summary>
    public static class BusinessCommon
    {
        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption);
        }

        /// <summary>
        /// Asks for a file, default name fileName, and writes the table to it as .xls with the
        /// column names as the header row. False when the dialog is cancelled.
        /// </summary>
        public static bool ExportToExcel(DataTable table, string fileName)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel files (*.xls)|*.xls";
            sfd.DefaultExt = "xls";
            sfd.FileName = fileName;
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    row.CreateCell(c).SetCellValue(table.Rows[r][c].ToString());
                }
            }
            using (FileStream stream = File.Create(sfd.FileName))
            {
                book.Write(stream);
            }
            return true;
        }
    }
}
