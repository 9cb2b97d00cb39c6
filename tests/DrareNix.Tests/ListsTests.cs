/*
 * Drives MainForm's lists window through its private handlers and fields, reached by reflection
 * through Site, against databases that a new Site builds for each test. Each test opens the window
 * through the menu handler, then checks the grid's displayed text or the rows later found in
 * DB_Wizard_SITE.mdb. The expected values depend on the rows in the shipped SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareNix.Tests
{
    public class ListsTests
    {
        private static ListsForm OpenLists(MainForm form)
        {
            form.Show();
            Site.Call(form, "listsToolStripMenuItem_Click", null, EventArgs.Empty);
            // Single throws unless the menu handler opened exactly one MDI child, which is
            // returned as the ListsForm.
            return (ListsForm)form.MdiChildren.Single();
        }

        private static List<string> Column(DataGridView grid, string strColumn)
        {
            // FormattedValue is the text the grid shows, such as a combo box's display text rather
            // than its stored id. Convert.ToString turns a null into "".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[strColumn].FormattedValue)).ToList();
        }

        [Fact]
        public void ListsWindowShowsDoListsAndSaveWritesItBack()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                ListsForm lForm = OpenLists(form);
                DataGridView grid = Site.Field<DataGridView>(lForm, "dO_LISTSDataGridView");

                Assert.Equal(new List<string> { "Countries", "Regions (old)", "Delivery routes", "Old codes" }, Column(grid, "dataGridViewTextBoxLIST_NAME"));

                // The second row in binding order, ID 11 in the check below. Setting REPLACE
                // through the DataRowView marks the row modified, which is what the adapter's
                // Update picks up.
                DataRowView row = (DataRowView)Site.Field<BindingSource>(lForm, "dO_LISTSBindingSource")[1];
                row["REPLACE"] = true;
                Site.Call(lForm, "dO_LISTSBindingNavigatorSaveItem_Click_1", null, EventArgs.Empty);

                // Only ID 11 changes; the other rows keep their REPLACE and REFRESH values.
                Assert.Equal(new List<string> { "10|False|False", "11|True|False", "12|False|False", "13|False|False" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT ID, REPLACE, REFRESH FROM DO_LISTS ORDER BY ID"));
            }
        }

        // SITE and DEFAULT come from LIST_ID and DEFAULT_ID; VISABLE 0 is the blank first item.
        [Fact]
        public void SiteDefaultAndVisableAreShownFromTheIds()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                DataGridView grid = Site.Field<DataGridView>(OpenLists(form), "dO_LISTSDataGridView");

                Assert.Equal(new List<string> { "Yes", "Yes", "No", "Yes" }, Column(grid, "SITE"));
                Assert.Equal(new List<string> { "Yes", "Yes", "Yes", "No" }, Column(grid, "DEFAULT"));
                // Formatting the VISABLE cells sets their tooltips.
                Column(grid, "dataGridViewComboBoxVISABLE");
                Assert.Equal("Lets a client be put on a delivery route.", grid.Rows[2].Cells["dataGridViewComboBoxVISABLE"].ToolTipText);
                // The first row's VISABLE is 0, the blank item, so its tooltip stays empty.
                Assert.Equal("", grid.Rows[0].Cells["dataGridViewComboBoxVISABLE"].ToolTipText);

                DataTable dtProperties = Site.Field<DataTable>(form.MdiChildren.Single(), "dtProperties");
                // The blank entry comes first: REF 0 followed by two empty or null values, which
                // join to "0||". The count of 6 includes this entry.
                Assert.Equal("0||", string.Join("|", dtProperties.Rows[0].ItemArray));
                Assert.Equal(6, dtProperties.Rows.Count);
            }
        }

        [Fact]
        public void GroupHeaderSortsByGroupAndNameUpThenDown()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                ListsForm lForm = OpenLists(form);
                DataGridView grid = Site.Field<DataGridView>(lForm, "dO_LISTSDataGridView");
                // Row index -1 marks a click on the LIST_GROUP_NAME header, with one left click at
                // (0, 0).
                DataGridViewCellMouseEventArgs args = new DataGridViewCellMouseEventArgs(
                    grid.Columns["dataGridViewTextBoxLIST_GROUP_NAME"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                // The first click sorts ascending by group and then by name; the same click again
                // reverses the order.
                Site.Call(lForm, "OnColumnHeaderMouseClick", grid, args);
                Assert.Equal(new List<string> { "Old codes", "Countries", "Regions (old)", "Delivery routes" }, Column(grid, "dataGridViewTextBoxLIST_NAME"));

                Site.Call(lForm, "OnColumnHeaderMouseClick", grid, args);
                Assert.Equal(new List<string> { "Delivery routes", "Regions (old)", "Countries", "Old codes" }, Column(grid, "dataGridViewTextBoxLIST_NAME"));
            }
        }

        [Fact]
        public void ListsMenuMakesAMissingDoLists()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Dropped after MainForm is built, so it is the menu handler that must create
                // DO_LISTS again. Both the grid and the file must then hold four rows.
                Site.Execute(Site.WIZARD_SITE, "DROP TABLE DO_LISTS");

                DataGridView grid = Site.Field<DataGridView>(OpenLists(form), "dO_LISTSDataGridView");

                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal(4, Site.Rows(Site.WIZARD_SITE, "SELECT ID FROM DO_LISTS").Count);
            }
        }
    }
}
