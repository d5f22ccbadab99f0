/*
 * Exports tabular data to a tab-separated text file with an .xls name, so a spreadsheet program
 * can open it. Each SaveAsExcel overload follows the same pattern: it settles the target path,
 * writes one header line of column titles, and then writes one line per row. Every value in a line
 * is followed by a tab character. Two overloads read a DataTable and two read a DataGridView. All
 * but the path-taking overload first ask for the path in a SaveFileDialog and return without
 * writing anything if the user cancels.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace IxlaZo.Class
{
    class Excel
    {
        
        private DataTable dt;
        private DataGridView dv;
        private String header;

        //DataTable 写txt文件
        public void SaveAsExcel(DataTable dt, String FileNames,string hhh)
        {
            // The save dialog opens preset to the name passed in FileNames and to the .xls filter;
            // the chosen path then receives the table's column names and cell values as
            // tab-separated lines.
            Stream myStream;
            string FN = "";
            this.dt = dt;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "EXCL 文件(*.xls)|*.xls|所有文件(*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = FileNames;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates or opens the chosen file and it is closed at once; only the
                // path is kept, and the file is opened again below for writing.
                if ((myStream = saveFileDialog.OpenFile()) != null)
                {
                    myStream.Close();
                }
                FN = saveFileDialog.FileName;
            }

            else
            {
                return;
            }
                FileStream objFileStream;
                StreamWriter objStreamWriter;
                string strLine = "";

                // Text is written with Encoding.Default, so header names and values in Chinese are
                // encoded with that encoding.
                objFileStream = new FileStream(FN, FileMode.OpenOrCreate, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Default);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Convert.ToChar(9) is the tab character, and each name is followed by one, so
                // columns A, B, C give the line A<tab>B<tab>C<tab> with a trailing tab.
                strLine = strLine + dt.Columns[i].ColumnName.ToString() + Convert.ToChar(9);
            }
                objStreamWriter.WriteLine(strLine);
                strLine = "";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // A DBNull cell prints as an empty string, which leaves an empty field
                        // between two tabs.
                        strLine = strLine + (dt.Rows[i][j].ToString()) + Convert.ToChar(9);                        
                    }
                    objStreamWriter.WriteLine(strLine);
                    strLine = "";
                }
                objStreamWriter.Close();
                objFileStream.Close();
            
        }

        /// <summary>
        /// Writes the table straight to the path FN without a dialog, in the same tab-separated
        /// layout, except that a column named 日期 is printed in the fixed form year/month/day
        /// hour:minute:second with a 24-hour clock.
        /// </summary>
        public void SaveAsExcel(DataTable dt, String FN)
        {


            this.dt = dt;

          
                FileStream objFileStream;
                StreamWriter objStreamWriter;
                string strLine = "";

                // FileMode.Create empties an existing file first, so the output holds only this
                // export.
                objFileStream = new FileStream(FN, FileMode.Create, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Default);
                // The finally block closes the writer and the stream even when a cell conversion
                // throws, so the file handle is released; the exception still reaches the caller.
                try
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        strLine = strLine + dt.Columns[i].ColumnName.ToString() + Convert.ToChar(9);
                    }
                    objStreamWriter.WriteLine(strLine);
                    strLine = "";

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            // The column name is compared exactly, so only a column called
                            // precisely 日期 gets the date format; every other cell uses its own
                            // ToString.
                            if (dt.Columns[j].ColumnName != "日期")
                            {
                                strLine = strLine + (dt.Rows[i][j].ToString()) + Convert.ToChar(9);
                            }
                            else
                            {
                                // Convert.ToDateTime throws on DBNull or unparsable text, which aborts
                                // the export part way; the file is closed below all the same.
                                strLine = strLine + (Convert.ToDateTime(dt.Rows[i][j])).ToString("yyyy/MM/dd HH:mm:ss") + Convert.ToChar(9);
                            }
                        }
                        objStreamWriter.WriteLine(strLine);
                        strLine = "";
                    }
                }
                finally
                {
                    objStreamWriter.Close();
                    objFileStream.Close();
                }

        }


        /// <summary>
        /// Exports the grid with each column's HeaderText rather than its name, offering Sheet1 as
        /// the default file name.
        /// </summary>
        public void SaveAsExcel(DataGridView dv)
        {            
            this.dv = dv;
            Stream myStream;
            string FN = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "EXCL 文件(*.xls)|*.xls|所有文件(*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = "Sheet1";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog.OpenFile()) != null)
                {
                    myStream.Close();
                }
                FN = saveFileDialog.FileName;
            }

            else
            {
                return;
            }
            FileStream objFileStream;
            StreamWriter objStreamWriter;
            string strLine = "";

            objFileStream = new FileStream(FN, FileMode.OpenOrCreate, FileAccess.Write);
            objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Default);
            for (int i = 0; i < dv.Columns.Count; i++)
            {
                strLine = strLine + dv.Columns[i].HeaderText.ToString() + Convert.ToChar(9);
            }
            objStreamWriter.WriteLine(strLine);
            strLine = "";

            // The new-row placeholder of a grid that allows adding rows is left out.
            for (int i = 0; i < dv.Rows.Count; i++)
            {
                if (dv.Rows[i].IsNewRow)
                {
                    continue;
                }
                for (int j = 0; j < dv.Columns.Count; j++)
                {
                    // A cell with no value still emits its tab so later columns stay aligned; with
                    // three columns and an empty middle cell the line is x<tab><tab>z<tab>.
                    if (dv[j, i].Value != null)
                    {
                        strLine = strLine + (dv[j, i].Value.ToString()) + Convert.ToChar(9);
                    }
                    else
                    {
                        strLine = strLine + Convert.ToChar(9);
                    }
                }
                objStreamWriter.WriteLine(strLine);
                strLine = "";
            }
            objStreamWriter.Close();
            objFileStream.Close();
        }

        /// <summary>
        /// Works like the grid export above, but first writes a title line and reports success or
        /// failure in a message box.
        /// </summary>
        public void SaveAsExcel(DataGridView dv,String header)
        {
            this.dv = dv;
            this.header = header;
            Stream myStream;
            string FN = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "EXCL 文件(*.xls)|*.xls|所有文件(*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = "Sheet1";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog.OpenFile()) != null)
                {
                    myStream.Close();
                }
                FN = saveFileDialog.FileName;
            }

            else
            {
                return;
            }
            try
            {
                FileStream objFileStream;
                StreamWriter objStreamWriter;
                string strLine = "";

                objFileStream = new FileStream(FN, FileMode.OpenOrCreate, FileAccess.Write);
                objStreamWriter = new StreamWriter(objFileStream, System.Text.Encoding.Default);
                // This changes the parameter, which hides the field, so this.header keeps the
                // caller's text; the four leading tabs push the title into the fifth column of the
                // sheet.
                header = "\t\t\t\t" + header;
                objStreamWriter.WriteLine(header);
                for (int i = 0; i < dv.Columns.Count; i++)
                {
                    strLine = strLine + dv.Columns[i].HeaderText.ToString() + Convert.ToChar(9);
                }
                objStreamWriter.WriteLine(strLine);
                strLine = "";

                for (int i = 0; i < dv.Rows.Count; i++)
                {
                    if (dv.Rows[i].IsNewRow)
                    {
                        continue;
                    }
                    for (int j = 0; j < dv.Columns.Count; j++)
                    {
                        if (dv[j, i].Value != null)
                        {
                            strLine = strLine + (dv[j, i].Value.ToString()) + Convert.ToChar(9);
                        }
                        else
                        {
                            strLine = strLine + Convert.ToChar(9);
                        }
                    }
                    objStreamWriter.WriteLine(strLine);
                    strLine = "";
                }
                objStreamWriter.Close();
                objFileStream.Close();
                MessageBox.Show("导出成功！", "IxlaZo", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex) 
            {
                // Any failure while opening or writing is shown with its message and not rethrown,
                // so the method then returns normally.
                MessageBox.Show("导出时发生错误！"+ex.Message, "IxlaZo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
