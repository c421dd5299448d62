/*
 * Maintains the mapping between third-level category numbers, barcodes and shelf-life days. Rows
 * are loaded from KS2_JingDongCloud into a grid, and edits, uploads, deletions and Excel imports
 * are sent back through the same service. All of this goes through _DsMain: a query replaces it
 * and rebinds the grid. Save, upload and delete read its first table and then call
 * btnQuery_ItemClick to reload. The grid opens with only the Selected check column editable;
 * btnModify_ItemClick unlocks the other columns, and SetControlState swaps the toolbar between
 * browse and modify buttons. Any reload that does not throw puts the toolbar back into browse
 * state.
 */
using Torvoza.Core;
using Torvoza.Eip;
using Torvoza.Kingshop.Agent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Torvoza.Common;
using System.Windows.Forms;

namespace Torvoza.Kingshop.JingDongCloud
{
    public partial class frmJDGoods : Torvoza.Controls.Form
    {


        #region "成员变量"

        /// <summary>
        /// Holds the data currently bound to the grid; its first table is the one every handler
        /// reads. btnQuery_ItemClick and barImport_ItemClick replace it, and it stays null until
        /// the first query returns a result.
        /// </summary>
        public DataSet _DsMain = null;

        /// <summary>
        /// Cell editor for the ThirdCategoryNo column, built once in frmJDGoods_Load and attached
        /// to that column on every rebind.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupThirdLevel;

        /// <summary>
        /// 导入数据
        /// </summary>
        private DataSet _ImportData = null;
        #endregion

        #region "构造函数"

        public frmJDGoods()
        {
            InitializeComponent();
        }

        #endregion



        #region "界面呈现时"

        #region "frmJDGoods_Load"

        /// <summary>
        /// Hooks DataSourceChanged before the first query runs, so the captions and column locks
        /// apply to that very first binding.
        /// </summary>
        private void frmJDGoods_Load(object sender, EventArgs e)
        {


            this.devGridControl1.DataSourceChanged += new EventHandler(devGridControl1_DataSourceChanged);
            try
            {
                // One category table feeds two editors: the filter lookup shows CategoryName but
                // returns CategoryNo, while the grid cell editor shows and stores CategoryNo.
                DataSet thirdLevelDs = KS2_JingDongCloud.GetJDThirdLevelCategories();
                this.lueThirdLevel.Properties.DataSource = thirdLevelDs.Tables[0];
                this.lueThirdLevel.Properties.DisplayMember = "CategoryName";
                this.lueThirdLevel.Properties.ValueMember = "CategoryNo";
                this.lueThirdLevel.Properties.ShowHeader = false;

                this.lueThirdLevel.Properties.NullText = "";
                //行
                this.lookupThirdLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                lookupThirdLevel.DataSource = thirdLevelDs.Tables[0];
                lookupThirdLevel.DisplayMember = "CategoryNo";
                lookupThirdLevel.ValueMember = "CategoryNo";              
                lookupThirdLevel.PopulateColumns();
                lookupThirdLevel.ShowHeader = false;
                lookupThirdLevel.NullText = "";

               

                // Runs the initial query with no category and an empty barcode filter, which also
                // puts the toolbar into browse state.
                btnQuery_ItemClick(null, null);
            }
            catch (Exception ex)
            {
                BusinessCommon.ShowMessage(ex.ToString(), "");
            }
        }

        #endregion

        #region"devGridControl1_DataSourceChanged"
        /// <summary>
        /// Runs every time a new table is bound, so the bound table must contain each column named
        /// here or the column indexer returns null. It leaves the view in browse state, where only
        /// Selected can be edited.
        /// </summary>
        void devGridControl1_DataSourceChanged(object sender, EventArgs e)
        {
            GenericCommon.GridViewSetCaption(gvJDGoods, "",
               new string[] { "Selected", "ThirdCategoryNo", "IsvGoodsNo", "SafeDays" },
               new string[] {  "选择", "商品三级分类编号", "条形码", "保质天数"
                                    });
            gvJDGoods.Columns["ThirdCategoryNo"].VisibleIndex = 1;
            gvJDGoods.Columns["ThirdCategoryNo"].ColumnEdit = this.lookupThirdLevel;

            gvJDGoods.Columns["GoodsNo"].Visible = false;
            gvJDGoods.Columns["ColorID"].Visible = false;
            gvJDGoods.Columns["Color"].Visible = false;
            gvJDGoods.Columns["GoodsName"].Visible = false;
            gvJDGoods.Columns["Size"].Visible = false;
            gvJDGoods.Columns["SpGoodsNo"].Visible = false;
            gvJDGoods.Columns["DeptNo"].Visible = false;
            gvJDGoods.Columns["Abbreviation"].Visible = false;
            gvJDGoods.Columns["Barcodes"].Visible = false;
            gvJDGoods.OptionsBehavior.Editable = true;
            // Editable is true for the whole view, so each column except Selected is locked one by
            // one; btnModify_ItemClick later reverses exactly this loop.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in gvJDGoods.Columns)
            {
                if (gridColumn.FieldName != "Selected")
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                    gridColumn.OptionsColumn.ReadOnly = true;
              }
            }
            gvJDGoods.Columns["Selected"].OptionsColumn.AllowEdit = true;
            gvJDGoods.Columns["SafeDays"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

        }
        #endregion

        #region "btnQuery_ItemClick"
        private void btnQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // An unselected category is sent as null and the barcode text is trimmed, so a
                // barcode filter of only spaces becomes an empty string.
                DataSet ds = KS2_JingDongCloud.GetJDGoods(lueThirdLevel.EditValue == null ? null : lueThirdLevel.EditValue.ToString(), txtBarCode.Text.Trim());
                // If the service returns null, the previous data stays bound, but the toolbar is
                // still reset to browse.
                if (ds != null)
                {
                    _DsMain = ds;
                    devGridControl1.DataSource = _DsMain.Tables[0];
                }
                SetControlState(EditStatus.Browse);
            }
            catch (Exception ex)
            {
                BusinessCommon.ShowMessage(ex.ToString(), "");
            }
        }

        #endregion

        #endregion


        #region "保存"

        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Commits the cell being edited so the value typed last reaches the DataRow before it
            // is validated.
            gvJDGoods.CloseEditor();
            gvJDGoods.UpdateCurrentRow();
            try
            {
                if (!CheckBefore()) return;
                gvJDGoods.OptionsBehavior.Editable = false;
                // AcceptChanges commits all pending row edits before the table is renamed and
                // sent, so the whole table goes to the service with every row in the Unchanged
                // state.
                _DsMain.AcceptChanges();
                _DsMain.Tables[0].TableName = "BarCode";
                DataSet failedDataSet = KS2_JingDongCloud.SaveJDGoodsByBarCodes(_DsMain);
                // The service returns the rows it could not save; their IsvGoodsNo values are
                // joined with commas into one message, for example "A1,B2".
                if (failedDataSet != null && failedDataSet.Tables[0].Rows.Count > 0)
                    BusinessCommon.ShowMessage("以下条形码保存失败：" + string.Join(",", failedDataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r["IsvGoodsNo"])), "提示");
                else
                    BusinessCommon.ShowMessage("保存成功", "");
                btnQuery_ItemClick(null, null);
            }
            catch (Exception ex)
            {
                BusinessCommon.ShowMessage(ex.ToString(), "");
            }
        }

        /// <summary>
        /// First drops rows where both category and barcode are null, such as blank rows added by
        /// the Down key. It then walks the rows the view shows and stops at the first problem,
        /// showing one message and returning false.
        /// </summary>
        private bool CheckBefore()
        {
            DataRow[] rows = _DsMain.Tables[0].Select("ThirdCategoryNo is null and  IsvGoodsNo is null");
            foreach (DataRow dr in rows)
            {
                _DsMain.Tables[0].Rows.Remove(dr);
            }
            for (int i = 0; i < gvJDGoods.RowCount; i++)
            {
                DataRow dr = gvJDGoods.GetDataRow(i);
                // ToString of DBNull is an empty string, so null and empty cells are both
                // rejected.
                if (string.IsNullOrEmpty(dr["ThirdCategoryNo"].ToString()))
                {
                    BusinessCommon.ShowMessage("商品三级分类编号不能为空！", "提示");
                    return false;
                }
                if (string.IsNullOrEmpty(dr["IsvGoodsNo"].ToString()))
                {
                    BusinessCommon.ShowMessage("条形码不能为空！", "提示");
                    return false;
                }
                if (string.IsNullOrEmpty(dr["SafeDays"].ToString()))
                {
                    BusinessCommon.ShowMessage("保质天数不能为空！", "提示");
                    return false;
                }
                // Looks the barcode up in the whole table with quotes doubled for the filter
                // syntax. A barcode that appears on two rows matches twice, so Length is 2 and the
                // save stops with a conflict message.
                DataRow[] dtrs = _DsMain.Tables[0].Select(string.Format(" IsvGoodsNo = '{0}'", dr["IsvGoodsNo"].ToString().Replace("'", "''")));
                if (dtrs.Length > 1)
                {
                    BusinessCommon.ShowMessage("条形码设置冲突！", "提示");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region "上传"

        private void btnUpLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gvJDGoods.CloseEditor();
            gvJDGoods.UpdateCurrentRow();
            // Editing is switched off before the upload; the reload at the end re-applies the
            // browse-state column locks.
            gvJDGoods.OptionsBehavior.Editable = false;            
            DataSet upLoadDs = new DataSet();
            DataTable dtUpLoad = new DataTable();
            dtUpLoad.Columns.Add("IsvGoodsNo");
            dtUpLoad.TableName = "KS2_JDGoods";
            upLoadDs.Tables.Add(dtUpLoad);
            // Only the barcodes of checked rows are sent, in a one-column table named KS2_JDGoods.
            // With no checked rows, nothing is sent and the grid is simply reloaded.
            DataRow[] rows = _DsMain.Tables[0].Select("Selected = 1");
            if (rows.Length != 0)
            {
                foreach (DataRow dr in rows)
                {
                    DataRow newRow = dtUpLoad.NewRow();
                    newRow["IsvGoodsNo"] = dr["IsvGoodsNo"];
                    dtUpLoad.Rows.Add(newRow);
                }
                try
                {
                    KS2_JingDongCloud.UploadJDGoods(upLoadDs);
                    BusinessCommon.ShowMessage("上传成功", "");
                }
                catch (Exception ex)
                {
                    BusinessCommon.ShowMessage(ex.ToString(), "");
                    // On failure it returns without reloading, so the grid keeps its current rows
                    // and checks.
                    return;
                }
            }
            btnQuery_ItemClick(null, null);          
        }

        #endregion

        #region "删除"

        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gvJDGoods.CloseEditor();
            gvJDGoods.UpdateCurrentRow();
            DataSet deleteDs = new DataSet();
            DataTable dtDelete = new DataTable();
            dtDelete.Columns.Add("IsvGoodsNo");
            dtDelete.TableName = "KS2_JDGoods";
            deleteDs.Tables.Add(dtDelete);
            // Builds the same one-column barcode table as the upload. With no checked rows the
            // method does nothing at all, not even a reload.
            DataRow[] rows = _DsMain.Tables[0].Select("Selected = 1");
            if (rows.Length != 0)
            {
                foreach (DataRow dr in rows)
                {
                    DataRow newRow = dtDelete.NewRow();
                    newRow["IsvGoodsNo"] = dr["IsvGoodsNo"];
                    dtDelete.Rows.Add(newRow);
                }
                try
                {
                    int result = KS2_JingDongCloud.DeleteJDGoods(deleteDs);
                    // Any non-negative count is treated as success; a negative result shows no
                    // message and does not reload.
                    if (result >= 0)
                    {
                        BusinessCommon.ShowMessage("删除成功", "");
                        btnQuery_ItemClick(null, null);
                    }
                }
                catch (Exception ex)
                {
                    BusinessCommon.ShowMessage(ex.ToString(), "");
                }
            }
        }

        #endregion

        #region "btnModify_ItemClick"

        private void btnModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gvJDGoods.CloseEditor();
            gvJDGoods.UpdateCurrentRow();
            gvJDGoods.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in gvJDGoods.Columns)
            {
                if (gridColumn.FieldName != "Selected")
                {
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.OptionsColumn.ReadOnly = false;
                }
            }
            // An empty grid gets one blank row so there is something to type into; its Selected
            // value is set so the Select("Selected = 1") filters see a value rather than null.
            if (gvJDGoods.RowCount == 0)
            {
                gvJDGoods.AddNewRow();
                var newRow = gvJDGoods.GetDataRow(gvJDGoods.FocusedRowHandle);
                newRow["Selected"] = "FALSE";
            }
            // Switching to modify state disables query, edit and delete, and enables save, cancel
            // and the import menu.
            SetControlState(EditStatus.Modify);
        }

        #endregion

        #region "下载"
        private void btnDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Only calls the service; the category lists bound in frmJDGoods_Load are not
                // refreshed here. The error shows just ex.Message, unlike the other handlers.
                KS2_JingDongCloud.DownloadJDLevelCategories();
                BusinessCommon.ShowMessage("下载成功", "");
            }
            catch (Exception ex)
            {
                BusinessCommon.ShowMessage(ex.Message, "");
            }
        }
        #endregion



        #region "GridView表格控制"

        /// <summary>
        /// While the view is editable, pressing Down on the last row appends a new row. For
        /// example, with 5 rows the focused handle 4 equals RowCount - 1, so a row is added.
        /// </summary>
        private void gvJDGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                if (gvJDGoods.OptionsBehavior.Editable)
                {
                    if (gvJDGoods.FocusedRowHandle == gvJDGoods.RowCount - 1)
                    {
                        gvJDGoods.AddNewRow();
                    }
                }
            }
        }

        #region" 单据表体中操作行、选中状态的改变"

        /// <summary>
        /// Value 1 checks every row and 0 clears every row; 3 flips each row, turning 1 into 0 and
        /// anything else into 1. Because it works on _DsMain rather than the view, rows hidden by a
        /// grid filter change too.
        /// </summary>
        private void GridViewSelect(int value)
        {
            gvJDGoods.CloseEditor();
            gvJDGoods.UpdateCurrentRow();
            if (_DsMain != null)
            {
                foreach (DataRow dr in _DsMain.Tables[0].Rows)
                {
                    if (value != 3)
                    {
                        dr["Selected"] = value;
                    }
                    else
                    {
                        if (Convert.ToInt32(dr["Selected"]) == 1)
                            dr["Selected"] = 0;
                        else
                            dr["Selected"] = 1;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The three popup items share this handler and are told apart by caption text. A caption
        /// matching none of the three falls through to 0, which clears every row.
        /// </summary>
        private void barCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int selectvalue = 0;
            string value = e.Item.Caption.Trim();
            if (value == "全选中")
            {
                selectvalue = 1;
            }
            else if (value == "全取消")
            {
                selectvalue = 0;
            }
            else if (value == "全反选")
            {
                selectvalue = 3;
            }
            GridViewSelect(selectvalue);
        }

        #endregion


        #region "右键"

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void devGridControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click opens the check menu, placed at the screen cursor position.
            if (e.Button == MouseButtons.Right)
            {
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        #endregion

        #region "导出格式"

        private void barExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The view is exported as it is displayed, with Selected hidden during the export so
            // that column is not written. ".xls" is always appended to the chosen name.
            if (gvJDGoods.DataSource != null)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "*.xls|*.*";
                sfd.FileName = "京东云仓商品资料对应关系设置";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    gvJDGoods.Columns["Selected"].Visible = false;
                    gvJDGoods.ExportToXls(sfd.FileName + ".xls");
                    gvJDGoods.Columns["Selected"].Visible = true;
                    BusinessCommon.ShowMessage("下载成功", "提示");
                }
            }
        }

        #endregion

        #region "导入"

        #region "导入数据是否存在"
        /// <summary>
        /// Returns true only when a file was chosen and read; a cancelled dialog returns false and
        /// leaves _ImportData unchanged. It requires _DsMain to be non-null, because its copy
        /// supplies the schema.
        /// </summary>
        private bool Import()
        {
            bool result = false;
            Torvoza.Controls.FormWaiting frm = new Torvoza.Controls.FormWaiting();
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel._Workbook xBk = null;
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.DefaultExt = "xls";
                ofd.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string savePath = ofd.FileName;

                    // Lets the closing dialog repaint before the waiting form appears.
                    Application.DoEvents();
                    frm.Show();

                    excel = new Microsoft.Office.Interop.Excel.Application();
                    // Workbooks.Add with a file path opens a new workbook based on that file, and
                    // only the first worksheet is read.
                    xBk = excel.Workbooks.Add(savePath);
                    Microsoft.Office.Interop.Excel.Worksheet wks = (Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1];
                    DataSet dsResult = _DsMain.Copy();
                    // Keeps the column layout of the current data but none of its rows.
                    dsResult.Tables[0].Rows.Clear();
                    frm.ProgressBarLength = wks.UsedRange.Rows.Count;
                    int iOrder = 0;
                    string strMessage = string.Empty;
                    // Row 1 is treated as a header. For example, a sheet whose used range has 4
                    // rows yields data from rows 2 to 4, so 3 rows are added. Columns 1 to 3 hold
                    // category number, barcode and shelf-life days.
                    for (int i = 2; i <= wks.UsedRange.Rows.Count; i++)
                    {
                        //商品三级分类编码
                        string thirdcategoryNo = ConvertService.ConvertToString(((Microsoft.Office.Interop.Excel.Range)wks.Cells[i, 1]).Value2);
                        //条形码
                        string isvGoodsNo = ConvertService.ConvertToString(((Microsoft.Office.Interop.Excel.Range)wks.Cells[i, 2]).Value2);

                        string safedays = ConvertService.ConvertToString(((Microsoft.Office.Interop.Excel.Range)wks.Cells[i, 3]).Value2);

                        DataRow newRow = dsResult.Tables[0].NewRow();
                        dsResult.Tables[0].Rows.Add(newRow);
                        newRow["ThirdCategoryNo"] = thirdcategoryNo;
                        newRow["IsvGoodsNo"] = isvGoodsNo;
                        newRow["SafeDays"] = safedays;
                        frm.SetProgressValue();
                    }
                    _ImportData = dsResult;
                    // The table is renamed to match the name btnSave_ItemClick uses when it sends
                    // data to the same save call.
                    _ImportData.Tables[0].TableName = "BarCode";
                    if (iOrder > 0)
                    {
                        BusinessCommon.ShowMessage(strMessage, "提示");
                        return false;
                    }
                    excel.DisplayAlerts = false;
                    // With alerts off, a copy of the workbook is written back over the chosen file
                    // without an overwrite prompt.
                    xBk.SaveCopyAs(savePath);
                    result = true;
                }
                return result;
            }
            finally
            {
                // The workbook, Excel and the waiting form are closed on every path, including an
                // exception while reading the workbook.
                if (xBk != null)
                {
                    xBk.Close(false, "", false);
                }
                if (excel != null)
                {
                    excel.Quit();
                }
                if (frm != null)
                {
                    frm.Close();
                }
            }
        }
        #endregion

        #region "导入"

        private void barImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (Import())
                {
                    // The imported rows replace the grid data and are saved straight away, with no
                    // CheckBefore validation.
                    _DsMain = _ImportData;
                    devGridControl1.DataSource = _DsMain.Tables[0];
                    DataSet failedDataSet = KS2_JingDongCloud.SaveJDGoodsByBarCodes(_DsMain);
                    if (failedDataSet != null && failedDataSet.Tables[0].Rows.Count > 0)
                    {
                        DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("是否导出失败数据？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Yes)
                        {

                            // The failed rows are reshaped for the spreadsheet: category moves to
                            // the first column, and the three columns take the Chinese captions
                            // used in the template.
                            failedDataSet.Tables[0].Columns["ThirdCategoryNo"].SetOrdinal(0);
                            failedDataSet.Tables[0].Columns["ThirdCategoryNo"].ColumnName = "商品三级分类编号";  
                            failedDataSet.Tables[0].Columns["IsvGoodsNo"].ColumnName = "条形码";                 
                            failedDataSet.Tables[0].Columns["SafeDays"].ColumnName = "保质天数";                       
                            bool bResult = BusinessCommon.ExportToExcel(failedDataSet.Tables[0], "导出失败数据");
                            if (bResult)
                            {
                                BusinessCommon.ShowMessage("导出成功", "提示");
                            }
                        }
                    }
                    else
                        BusinessCommon.ShowMessage("导入成功", "提示");
                    // Reloads even when there were failures, replacing the imported rows with what
                    // the service now holds.
                    btnQuery_ItemClick(null, null);
                }
            }
            catch (Exception ex)
            {
                BusinessCommon.ShowMessage(ex.ToString(), "");
            }
        }

        #endregion

        #endregion


        #region "控制屏幕控件状态"

        /// <summary>
        /// Browse enables query, edit and delete and disables save, cancel and the import menu;
        /// Modify does the reverse. Any other status leaves enableState false, which is the same as
        /// Modify.
        /// </summary>
        private void SetControlState(EditStatus state)
        {
            bool enableState = false;
            switch (state)
            {
                case EditStatus.Browse:
                    enableState = true;
                    break;
                case EditStatus.Modify:
                    enableState = false;
                    break;
            }
            btnQuery.Enabled = enableState;
            btnModify.Enabled = enableState;
            btnDelete.Enabled = enableState;
            btnSave.Enabled = !enableState;
            btnCancel.Enabled = !enableState;
            barSubItem1.Enabled = !enableState;
        }
        #endregion

        #region "取消"

        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The confirmation defaults to No, so pressing Enter keeps the edits.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("数据未保存，是否撤消？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.SetControlState(EditStatus.Browse);
                // RejectChanges rolls the rows back to their last accepted state, then the data is
                // fetched again from the service.
                this._DsMain.RejectChanges();
                btnQuery_ItemClick(null, null);
            }
        }

        #endregion
        /// <summary>
        /// Closes the form with no unsaved-changes check, unlike Cancel.
        /// </summary>
        private void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
