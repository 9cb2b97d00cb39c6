/*
 * Tests the wizard's write step, which carries the choices kept in the wizard-site tables
 * DO_ENABLE and DO_LISTS into the site's editor and database files. ExecuteWizard runs the two
 * steps in order, display and quantity first and then lists, asserting that each returns true.
 * Other tests call single methods through Site.Call and read the message left in the last slot of
 * the argument array. Every test starts from a fresh Site with a form already opened, so DO_ENABLE
 * and DO_LISTS already hold what start-up put there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DrareNix.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Runs both steps in the same order the wizard does; a false from the first stops the test
        /// before the lists are written.
        /// </summary>
        private static void ExecuteWizard(MainForm form)
        {
            object[] objArgs = { Site.WIZARD, Site.WIZARD_SITE, Site.DATABASE, Site.EDITOR, null };
            Assert.True((bool)Site.Call(form, "UpdateSiteDisplayAndQuantity", objArgs));
            objArgs = new object[] { Site.WIZARD_SITE, Site.DEFAULT_EDITOR, Site.EDITOR, null };
            Assert.True((bool)Site.Call(form, "UpdateSiteList", objArgs));
        }

        [Fact]
        public void ExecuteWizardWritesTheChoicesIntoTheSite()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Refs 1, 2 and 4 get ENABLE values and refs 2 and 5 get quantities; list 11 is
                // marked REPLACE and list 12 REFRESH.
                Site.Execute(Site.WIZARD_SITE, "UPDATE DO_ENABLE SET ENABLE = 2 WHERE REF = 1; UPDATE DO_ENABLE SET ENABLE = 1, QTY = 3 WHERE REF = 2; " +
                    "UPDATE DO_ENABLE SET ENABLE = 1 WHERE REF = 4; UPDATE DO_ENABLE SET QTY = 4 WHERE REF = 5; " +
                    "UPDATE DO_LISTS SET REPLACE = 1 WHERE ID = 11; UPDATE DO_LISTS SET REFRESH = 1 WHERE ID = 12");

                ExecuteWizard(form);

                // PROPERTY_CONTROLS is expected to hold the same values as LIST_FIELDS except that
                // field 102 has no row there.
                Assert.Equal(new List<string> { "101|2", "102|2", "103|1", "104|0" }, Site.Rows(Site.EDITOR, "SELECT * FROM LIST_FIELDS ORDER BY FIELD_ID"));
                Assert.Equal(new List<string> { "101|2", "103|1", "104|0" }, Site.Rows(Site.EDITOR, "SELECT * FROM PROPERTY_CONTROLS ORDER BY FIELD_ID"));
                Assert.Equal(new List<string> { "20|4", "21|3", "22|500" }, Site.Rows(Site.DATABASE, "SELECT * FROM TABLES ORDER BY ID"));
                // With REPLACE, list 11 changes from "Regions (old)" to "Regions"; with REFRESH,
                // default-only list 12 is added; list 13, site-only with neither flag, keeps its
                // empty columns.
                Assert.Equal(new List<string> {
                    "10|Countries|1|5|ALL|True|Pays|False",
                    "11|Regions|1|6|ALL|True|Régions|False",
                    "12|Delivery routes|3|7|SALES|True|Tournées|False",
                    "13|Old codes|2|||False||False" },
                    Site.Rows(Site.EDITOR, "SELECT * FROM LIST ORDER BY ID"));
            }
        }

        // REPLACE inserts a default-only list and deletes a site-only one; REFRESH leaves a list
        // the site has; a property with ENABLE 0 hides its list.
        [Fact]
        public void ReplaceRefreshAndHideFollowWhereTheListIs()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // The site name differs from the default's, so the result shows which one REFRESH
                // keeps.
                Site.Execute(Site.EDITOR, "UPDATE LIST SET NAME = 'Countries (site)' WHERE ID = 10");
                Site.Execute(Site.WIZARD_SITE, "UPDATE DO_LISTS SET REPLACE = 1 WHERE ID IN (12, 13); UPDATE DO_LISTS SET REFRESH = 1 WHERE ID IN (10, 11)");

                ExecuteWizard(form);

                // List 13 is gone because it is site-only and marked REPLACE, and list 12 is
                // present because it is default-only and marked REPLACE.
                Assert.Equal(new List<string> { "10|Countries (site)|False", "11|Regions (old)|True", "12|Delivery routes|True" },
                    Site.Rows(Site.EDITOR, "SELECT ID, NAME, HIDE FROM LIST ORDER BY ID"));
            }
        }

        // A DO_LISTS row maps to a list only when its two ids agree or one of them is 0.
        [Fact]
        public void DoListsRowsWithTwoIdsOrNoneAreLeftOut()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Row 20 has two ids that differ, and row 21 has both ids set to 0.
                Site.Execute(Site.WIZARD_SITE, "INSERT INTO DO_LISTS (ID, LIST_ID, DEFAULT_ID, VISABLE) VALUES (20, 20, 7, 0); " +
                    "INSERT INTO DO_LISTS (ID, LIST_ID, DEFAULT_ID, VISABLE) VALUES (21, 0, 0, 0)");
                object[] objArgs = { Site.WIZARD_SITE, null };

                // The result is a dictionary keyed by DO_LISTS ID, and the test only checks its
                // keys.
                IDictionary dcDoLists = (IDictionary)Site.Call(form, "GetDoListsData", objArgs);

                Assert.Equal(new List<int> { 10, 11, 12, 13 }, dcDoLists.Keys.Cast<int>().OrderBy(i => i).ToList());
            }
        }

        [Fact]
        public void DisplayAndQuantityFailWithTheMessageOfAMissingTable()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Dropping TABLES in the database file makes the quantity write fail.
                Site.Execute(Site.DATABASE, "DROP TABLE TABLES");
                object[] objArgs = { Site.WIZARD, Site.WIZARD_SITE, Site.DATABASE, Site.EDITOR, null };

                Assert.False((bool)Site.Call(form, "UpdateSiteDisplayAndQuantity", objArgs));
                Assert.Contains("TABLES", (string)objArgs[4]);

                // A DO_ENABLE that cannot be read is a failure too, not a success with nothing written.
                Site.Execute(Site.WIZARD_SITE, "DROP TABLE DO_ENABLE");
                objArgs = new object[] { Site.WIZARD, Site.WIZARD_SITE, Site.DATABASE, Site.EDITOR, null };
                Assert.False((bool)Site.Call(form, "UpdateSiteDisplayAndQuantity", objArgs));
                Assert.Contains("DO_ENABLE", (string)objArgs[4]);
            }
        }

        // A write that fails, here a list the site got after the sync, or a DO_LISTS that cannot
        // be read, gives false with its message.
        [Fact]
        public void SiteListFailsWithTheMessageOfAFailedWriteOrRead()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Adding list 12 to the site after the sync means the REPLACE insert of the
                // default's list 12 clashes on LIST.ID.
                Site.Execute(Site.EDITOR, "INSERT INTO LIST (ID, NAME, GR_LIST, LIVE) VALUES (12, 'Routes', 3, 1)");
                Site.Execute(Site.WIZARD_SITE, "UPDATE DO_LISTS SET REPLACE = 1 WHERE ID = 12");
                object[] objArgs = { Site.WIZARD_SITE, Site.DEFAULT_EDITOR, Site.EDITOR, null };

                Assert.False((bool)Site.Call(form, "UpdateSiteList", objArgs));
                Assert.Contains("LIST.ID", (string)objArgs[3]);

                // Without DO_LISTS there is nothing to read, and the step must fail rather than
                // write nothing and return true.
                Site.Execute(Site.WIZARD_SITE, "DROP TABLE DO_LISTS");
                objArgs = new object[] { Site.WIZARD_SITE, Site.DEFAULT_EDITOR, Site.EDITOR, null };
                Assert.False((bool)Site.Call(form, "UpdateSiteList", objArgs));
                Assert.Contains("DO_LISTS", (string)objArgs[3]);
            }
        }
    }
}
