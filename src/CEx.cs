/*
 * Exports a DataTable to a new Excel workbook through ExcelLB and lets the user save it. ExcelSave
 * first enforces the .xls size limits when the Jet Excel connection prefix is in use, then writes
 * column names to row 1 and every value, formatted as text, to the rows below, while a wait dialog
 * shows progress and can abort. After the rows are written the caller's form is re-enabled and a
 * save dialog, primed with the folder remembered in settings, chooses the target path. Whatever
 * the outcome, the finally block releases the sheet and book objects and quits the Excel instance.
 */
using AlroTia;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FenraTec
{
    public class CEx
    {
        /// <summary>
        /// Limits of the .xls format (256 columns, 65536 rows); checked only with the Jet/Excel 8.0
        /// connection. Exactly 256 columns fit; 65536 data rows do not, since the header takes a
        /// row.
        /// </summary>
        private const int MAX_COL = 256;
        private const int MAX_ROW = 65536;

        public static void ExcelSave(Form vform, string vfile, SaveFileDialog vsfDlg, DataTable vdt)
        {
            int iColCnt = vdt.Columns.Count;
            int iRowCnt = vdt.Rows.Count;
            string msg = string.Empty;

            if (CC.PreCnStEx == CC.CNST_EX0)
            {
                if (MAX_COL < iColCnt)
                {
                    msg = @"カラム数が Excelの限界(" + MAX_COL + ")を超えています。";
                    CC.ShowMsg(msg, CC.EXC);
                    return;
                }
                if (MAX_ROW <= iRowCnt)
                {
                    msg = @"レコード数が Excelの限界(" + MAX_ROW + ")を超えています。";
                    CC.ShowMsg(msg, CC.EXC);
                    return;
                }
            }

            //---------------
            // ExcelLB のインスタンスを作成して、不可視状態にします。
            //---------------
            ExcelLB xlb = new ExcelLB();
            xlb.Visible = false;

            // Each COM object obtained here is released in the finally block.
            object oWorkbooks = xlb.Workbooks;
            object oBook = xlb.AddBook(oWorkbooks);
            object oSheets = xlb.GetSheets(oBook);
            object oSheet = xlb.GetSheet(oSheets, 1);

            //---------------
            // カラム名をセットします
            //---------------
            for (int col = 1; col <= iColCnt; col++)
            {
                object oRange = xlb.GetRange(oSheet, 1, col);
                xlb.SetRange(oRange, vdt.Columns[col - 1].ColumnName);
                xlb.ReleaseObject(oRange);
            }

            //---------------
            // 書込み処理
            //---------------
            bool isAborting = false;
            FWaitDialog wd = new FWaitDialog();
            try
            {
                wd.Text = "Excelファイルに書き込み中・・・";
                wd.Owner = vform;
                wd.MainMsg = "進行状況を表示しています……";
                wd.SubMsg = string.Empty;
                wd.ProgressMax = iRowCnt;
                wd.ProgressMin = 0;
                wd.ProgressStep = System.Convert.ToInt32(iRowCnt * 0.05);
                wd.ProgressValue = 0;
                // The caller's form stays disabled while rows are written, since DoEvents below
                // keeps processing its input; each exit path re-enables it.
                vform.Enabled = false;
                wd.Show();
                for (int row = 2; row <= iRowCnt + 1; row++)
                {
                    for (int col = 1; col <= iColCnt; col++)
                    {
                        object oRange = xlb.GetRange(oSheet, row, col);
                        xlb.SetNumberFormatLocal(oRange, "@");          //文字列
                        xlb.SetRange(oRange, vdt.Rows[row - 2][col - 1]);
                        xlb.ReleaseObject(oRange);
                    }

                    // Abort is checked after each complete row, and an aborted export is never
                    // offered for saving.
                    if (wd.IsAborting)
                    {
                        isAborting = true;
                        break;
                    }
                    // Counts the rows written, which is the sheet row less the header row.
                    wd.ProgressMsg = ((row - 1) * 100 / iRowCnt).ToString()
                        + "%　（" + (row - 1).ToString() + " / " + iRowCnt.ToString() + " 件）";
                    Application.DoEvents();

                    // PerformStep fires every floor(5%) rows: with 1000 rows that is every 50
                    // rows, 20 steps of the 50-unit ProgressStep; requiring more than 20 rows
                    // keeps the divisor at least 1 (21 x 0.05 = 1.05).
                    if (iRowCnt > 20 && (row - 1) % Math.Floor(iRowCnt * 0.05) == 0)
                    {
                        wd.PerformStep();
                    }
                }

                // Returning here still runs the finally block, so the unsaved workbook is closed
                // and Excel quits.
                if (isAborting)
                {
                    wd.Close();
                    wd = null;
                    vform.Enabled = true;
                    CC.ShowMsg("Excel保存処理はキャンセルされました。", CC.INF);
                    return;
                }

                wd.ProgressMsg = string.Empty;
                wd.DisableButton();
                wd.PerformStep();
                Application.DoEvents();

                vform.Enabled = true;
                wd.Close();
                wd = null;
                vform.Activate();

                vsfDlg.Filter = CC.FilterEx;
                vsfDlg.Title = "保存";
                vsfDlg.FileName = vfile;
                string dirpath = FenraTec.Properties.Settings.Default.CExPath;
                // An empty or no longer existing remembered folder falls back to C:\.
                if (dirpath.Length == 0 || !Directory.Exists(dirpath))
                {
                    dirpath = @"C:\";
                }
                vsfDlg.InitialDirectory = dirpath;

                xlb.DisplayAlerts = false;
                if (vsfDlg.ShowDialog() == DialogResult.OK)
                {
                    string filpath = vsfDlg.FileName;
                    // The chosen folder is remembered before saving, even if SaveAs then fails.
                    FenraTec.Properties.Settings.Default.CExPath = Path.GetDirectoryName(filpath);
                    FenraTec.Properties.Settings.Default.Save();
                    try
                    {
                        xlb.SaveAs(oBook, filpath);
                        CC.ShowMsg("保存完了", CC.INF);
                    }
                    catch (Exception ex)
                    {
                        msg = "保存できませんでした。" + CC.NL + ex.Message;
                        CC.ShowMsg(msg, CC.EXC);
                    }
                }
            }
            catch (Exception e)
            {
                // wd may already be null if the failure came after it was closed; the inner catch
                // absorbs the resulting exception.
                try
                {
                    wd.Close();
                    wd = null;
                }
                catch
                {
                }
                vform.Enabled = true;
                CC.ShowMsg(e.Message, CC.EXC);
            }
            finally
            {
                xlb.DisplayAlerts = false;

                // The sheet reference is released and the book closed before the remaining
                // references are dropped, then Excel quits and is disposed.
                xlb.ReleaseObject(oSheet);
                xlb.CloseBook(oBook);
                xlb.ReleaseObject(oSheets);
                xlb.ReleaseObject(oBook);
                xlb.ReleaseObject(oWorkbooks);
                xlb.DisplayAlerts = true;
                xlb.Quit();
                xlb.Dispose();
            }
        }
    }
}
