/*
 * Holds a grid of strings as a list of rows, each row a list of cells, with m_iColumns and m_iRows
 * tracking the intended size. SetRanges creates or resizes the grid and pads new cells with empty
 * strings. GetData and SetData reach cells only through IsInsideRanges, so an out-of-range read
 * gives an empty string and an out-of-range write is refused. CopyTo and AppendTo copy every row
 * into a new list, so two tables never share a row. InitTable, GetValue, SetValue and AddRows are
 * the names the language dialogs use; the charset and the CSV marks are kept for CSV text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnInstCleanup
{
    public class ClassTable
    {
        public static string TAB_CSVSEPARATOR = ";";
        public static string TAB_CSVQUOTEMARK = "\"";

        private List<List<string>> m_sllData;
        private string m_sCharset;
        private int m_iColumns;
        private int m_iRows;

        public ClassTable()
        {
            Clear();
        }

        public ClassTable(int iColumns, int iRows)
        {
            Clear();
            SetRanges(iColumns, iRows);
        }

        public ClassTable(string sCharset)
        {
            Clear();
            m_sCharset = sCharset;
        }

        public void InitTable(int iColumns, int iRows)
        {
            Clear();
            SetRanges(iColumns, iRows);
        }

        public string GetValue(int iColumn, int iRow)
        {
            return GetData(iColumn, iRow);
        }

        public bool SetValue(int iColumn, int iRow, string sValue)
        {
            return SetData(iColumn, iRow, sValue);
        }

        public void AddRows(int iCount)
        {
            SetRanges(m_iColumns, m_iRows + iCount);
        }

        /// <summary>
        /// Drops the grid entirely rather than emptying it, so SetData, DeleteRow, InsertRow and
        /// CopyTo fail until SetRanges runs again.
        /// </summary>
        public void Clear()
        {
            m_sllData = null;
            m_iColumns = 0;
            m_iRows = 0;
        }

        public string GetData(int iColumn, int iRow)
        {
            if (!IsInsideRanges(iColumn, iRow))
            {
                return "";
            }

            return (m_sllData[iRow][iColumn]);
        }

        public bool SetData(int iColumn, int iRow, string sValue)
        {
            if (!IsInsideRanges(iColumn, iRow))
            {
                return false;
            }

            m_sllData[iRow][iColumn] = sValue;

            return true;
        }

        /// <summary>
        /// Rows are resized before columns, so rows added here are widened by the column step too;
        /// for example, 2 columns by 3 rows resized to 4 by 1 first removes rows 2 and 1, then adds
        /// two empty cells to the one remaining row.
        /// </summary>
        public void SetRanges(int iColumns, int iRows)
        {
            List<string> slRow;

            // A fresh grid is built at the full requested size, so every later branch sees equal
            // sizes and does nothing.
            if (m_sllData == null)
            {
                m_sllData = new List<List<string>>();

                for (int i = 0; i < iRows; i++)
                {
                    slRow = CreateEmptyRow(iColumns);
                    m_sllData.Add(slRow);
                }

                m_iColumns = iColumns;
                m_iRows = iRows;
            }

            if (iRows > m_iRows)
            {
                for (int i = m_iRows; i < iRows; i++)
                {
                    slRow = CreateEmptyRow(m_iColumns);
                    m_sllData.Add(slRow);
                }

                m_iRows = iRows;
            }

            if (iRows < m_iRows)
            {
                for (int i = m_iRows - 1; i >= iRows; i--)
                {
                    if (m_sllData.Count > i)
                    {
                        m_sllData.RemoveAt(i);
                    }
                }

                m_iRows = iRows;
            }

            if (iColumns > m_iColumns)
            {
                for (int i = 0; i < m_iRows; i++)
                {
                    for (int j = m_iColumns; j < iColumns; j++)
                    {
                        m_sllData[i].Add("");
                    }
                }

                m_iColumns = iColumns;
            }

            if (iColumns < m_iColumns)
            {
                for (int i = 0; i < m_iRows; i++)
                {
                    for (int j = m_iColumns - 1; j >= iColumns; j--)
                    {
                        // Checked per row because a row may already be shorter than m_iColumns.
                        if (m_sllData[i].Count > j)
                        {
                            m_sllData[i].RemoveAt(j);
                        }
                    }
                }

                m_iColumns = iColumns;
            }
        }

        /// <summary>
        /// Valid indexes are 0 to Count-1; m_iRows is reset from the list count rather than
        /// decremented.
        /// </summary>
        public bool DeleteRow(int iRow)
        {
            if (m_sllData == null)
            {
                return false;
            }

            if ((iRow < m_sllData.Count) && (iRow >= 0))
            {
                m_sllData.RemoveAt(iRow);
                m_iRows = m_sllData.Count;

                return true;
            }

            return false;
        }

        public bool InsertRow(int iRow)
        {
            if (m_sllData == null)
            {
                return false;
            }

            // Only an existing index is accepted, so the new empty row always goes before an
            // existing row and never after the last one.
            if ((iRow < m_sllData.Count) && (iRow >= 0))
            { 
                List<string> slRow = CreateEmptyRow(m_iColumns);
            
                m_sllData.Insert(iRow, slRow);
                m_iRows = m_sllData.Count;

                return true;
            }

            return false;
        }


        public bool CopyTo(ClassTable tDestionation)
        {
            List<string> sRow;

            if(m_sllData == null)
            {
                return false;
            }

            tDestionation.m_sllData = new List<List<string>>(m_sllData.Count);
     
            foreach(List<string> slRow in m_sllData)
            {
                // Each row is copied into a new list, so later SetData calls on either table do
                // not show in the other.
                sRow = new List<string>(slRow);
                tDestionation.m_sllData.Add(sRow);
            }

            tDestionation.m_iColumns = this.m_iColumns;
            tDestionation.m_iRows = this.m_iRows;

            return true;
        }

        public bool AppendTo(ClassTable tDestionation)
        {
            List<string> sRow;

            // Both grids must already exist; copied rows go after the destination's existing rows.
            if ( (m_sllData == null) || (tDestionation.m_sllData == null))
            {
                return false;
            }

            foreach (List<string> slRow in m_sllData)
            {
                sRow = new List<string>(slRow);
                tDestionation.m_sllData.Add(sRow);
            }

            tDestionation.m_iColumns = Math.Max(tDestionation.m_iColumns, this.m_iColumns);
            tDestionation.m_iRows += this.m_iRows;

            return true;
        }

        /// <summary>
        /// Tests against the actual list lengths, not m_iRows and m_iColumns, so each row's own
        /// length decides whether a column is valid.
        /// </summary>
        private bool IsInsideRanges(int iColumn, int iRow)
        {
            if ((m_sllData == null) || (iRow >= m_sllData.Count) || (iRow < 0))
            {
                return false;
            }

            if ((iColumn >= m_sllData[iRow].Count) || (iColumn < 0))
            {
                return false;
            }

            return true;
        }

        private List<string> CreateEmptyRow(int iColumns)
        {
            List<string> slRow = new List<string>(iColumns);

            for (int i = 0; i < iColumns; i++)
            {
                slRow.Add("");
            }

            return slRow;
        }
    }
}
