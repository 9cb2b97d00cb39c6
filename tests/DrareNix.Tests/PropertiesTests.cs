/*
 * Checks the properties window. Opened through the menu handler, it shows DO_ENABLE with DESCR
 * texts from T_PROPERTIES. Saving writes edited ENABLE and QTY values back, and GetToolTip gives
 * text only for a REF above 0 that has a POPUP. Private members are reached by reflection through
 * Site.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareNix.Tests
{
    public class PropertiesTests
    {
        [Fact]
        public void PropertiesWindowShowsDoEnableAndSaveWritesItBack()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                form.Show();
                Site.Call(form, "propertiesToolStripMenuItem_Click", null, EventArgs.Empty);
                PropertiesForm pForm = (PropertiesForm)form.MdiChildren.Single();
                DataGridView grid = Site.Field<DataGridView>(pForm, "dO_ENABLEDataGridView");

                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("Second address", Site.Field<DB_Wizard_DataSet>(pForm, "dB_Wizard_DataSet").T_PROPERTIES.Rows[0]["DESCR"]);
                // Reading the formatted value runs the form's CellFormatting handler.
                object objFormatted = grid.Rows[0].Cells["dataGridViewComboBoxOPTION"].FormattedValue;
                Assert.Equal("Shows the second address of a client.", grid.Rows[0].Cells["dataGridViewComboBoxOPTION"].ToolTipText);

                // The second row, REF 2 in the check below. Both edited columns change, and rows 1
                // and 3 keep ENABLE 0 and QTY 1.
                DataRowView row = (DataRowView)Site.Field<BindingSource>(pForm, "dO_ENABLEBindingSource")[1];
                row["ENABLE"] = 2;
                row["QTY"] = 7;
                Site.Call(pForm, "dO_ENABLEBindingNavigatorSaveItem_Click", null, EventArgs.Empty);

                // REF < 4 limits the check to the rows around the edited one.
                Assert.Equal(new List<string> { "1|0|1", "2|2|7", "3|0|1" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT REF, ENABLE, QTY FROM DO_ENABLE WHERE REF < 4 ORDER BY REF"));
            }
        }

        // Only rows with a REF above 0 and a POPUP give a tooltip.
        [Fact]
        public void ToolTipsLeaveOutRowsWithoutRefOrPopup()
        {
            using (new Site())
            {
                // REF 0 has a POPUP and REF 7 has an empty one; both must give "".
                Site.Execute(Site.WIZARD, "INSERT INTO T_PROPERTIES VALUES (0, 'None', 'No property.'); INSERT INTO T_PROPERTIES VALUES (7, 'Notes', '')");
                using (PropertiesForm pForm = new PropertiesForm())
                {
                    // The second argument is an out value that Call copies back into objArgs. For
                    // REF 2 it comes back as "".
                    object[] objArgs = { 0, null };
                    Assert.Equal("", Site.Call(pForm, "GetToolTip", objArgs));
                    objArgs = new object[] { 7, null };
                    Assert.Equal("", Site.Call(pForm, "GetToolTip", objArgs));
                    objArgs = new object[] { 2, null };
                    Assert.Equal("Shows the fax number of a client.", Site.Call(pForm, "GetToolTip", objArgs));
                    Assert.Equal("", objArgs[1]);
                }
            }
        }
    }
}
