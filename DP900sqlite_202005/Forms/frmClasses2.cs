using DP900Library;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DP900sqlite_202005.Forms
{

    public partial class frmClasses2 : Form
    {
        List<ClassModel> classes = new List<ClassModel>();

        public frmClasses2()
        {
            InitializeComponent();
        }

        private void frmClasses2_Load(object sender, EventArgs e)
        {
            // Two columns must exist before writeHeader indexes Columns[0] and Columns[1].
            grid.ColumnCount = 2;
            writeHeader();

            updateGridClearLoad();

        }

        /// <summary>
        /// Used for ONLY reloading grid
        /// 
        /// </summary>
        private void updateGridClearLoad()
        {
            classes.Clear();

            classes = DataAccess.LoadClassesList();

            grid.Rows.Clear();
            foreach (ClassModel c in classes)
            {
                // Cell order must match writeHeader: ID in column 0, name in column 1.
                grid.Rows.Add(new object[] { c.id, c.Name });
            }
        }

        private void writeHeader()
        {
            int n = 0;

            grid.Columns[n].ReadOnly = true;
            grid.Columns[n++].HeaderText = "ID";
            grid.Columns[n].Width = 400;
            grid.Columns[n++].HeaderText = "Class Name";
        }

        // fired when you click the delete class
        private void btnDeleteClass_Click(object sender, EventArgs e)
        {
            var i = grid.CurrentRow;

            // if there is anything other than {New Row} selected...
            try
            {
                if (i != null && i.Cells[0].Value != null)// New Row has null value
                {
                    long nRowId = h.StrToInt(i.Cells[0].Value.ToString());
                    // A zero ID skips the delete, but the grid is still reloaded.
                    if (nRowId != 0)
                        DataAccess.DeleteClassById(nRowId);
                    updateGridClearLoad();                                      // redisplay the grid
                }
            }
            catch (Exception ex)
            {
                h.MessageOnTop(ex.Message, this);
            }
        }

        private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// user modified a cell, so store the cell in the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var r = grid.CurrentRow;
            long rowId = 0;
            ClassModel c = new ClassModel();
            // A null ID cell comes from the new-row line, so the class is merged with id 0. An
            // empty name cell leaves Name unset.
            if (r.Cells[0].Value == null)
            {
                c.id = 0;
            }
            else
            {
                rowId = (long)r.Cells[0].Value;
            }
            c.id = rowId;
            if (r.Cells[1].Value != null)
            {
                c.Name = r.Cells[1].Value.ToString();
            }
            DataAccess.MergeClass(c);
            // The grid is rebuilt from the stored list after every edit, once the edit has ended,
            // so it shows the classes as stored after the merge.
            BeginInvoke((Action)updateGridClearLoad);

        }
    }
}
