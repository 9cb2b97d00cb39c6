/*
 * Tests what opening MainForm does to the wizard and editor databases that a Site fixture sets up,
 * and the sync and check methods that opening relies on. Each test builds a fresh Site in a using
 * block, opens a form, then reads tables back with Site.Rows, where each row comes back as one
 * string of its columns joined by '|'. Methods are reached by name through Site.Call with an
 * argument array whose last slot is null going in and is read afterwards for the message the
 * method left there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DrareNix.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartFillsDoEnableAndDoListsAndAddsEditorColumns()
        {
            // A single start should give every property a DO_ENABLE row with ENABLE 0 and QTY 1,
            // and build DO_LISTS from the lists of the site and default editors.
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Five rows show that start-up read five properties, REF 1 to 5, from the wizard's
                // T_PROPERTIES.
                Assert.Equal(new List<string> { "1|0|1", "2|0|1", "3|0|1", "4|0|1", "5|0|1" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT REF, ENABLE, QTY FROM DO_ENABLE ORDER BY REF"));
                // The combined name is the group name, " _" and the list name; the two numbers
                // after it read LIST_ID then DEFAULT_ID, so row 12 (0, 12) is a list only the
                // default editor has and row 13 (13, 0) one only the site has.
                Assert.Equal(new List<string> {
                    "10|Countries|Geography|Geography _Countries|10|10|False|False|0",
                    "11|Regions (old)|Geography|Geography _Regions (old)|11|11|False|False|1",
                    "12|Delivery routes|Logistics|Logistics _Delivery routes|0|12|False|False|4",
                    "13|Old codes|Codes|Codes _Old codes|13|0|False|False|0" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT * FROM DO_LISTS ORDER BY ID"));
                // These queries only succeed if each LIST table has a HIDE column, and every row
                // of the three is expected unhidden.
                Assert.Equal(new List<string> { "False", "False", "False" }, Site.Rows(Site.EDITOR, "SELECT HIDE FROM LIST"));
                Assert.Equal(new List<string> { "False", "False", "False" }, Site.Rows(Site.DEFAULT_EDITOR, "SELECT HIDE FROM LIST"));
                // Selecting DISPLAY_ACCESS fails unless PROPERTY_CONTROLS has that column, so a
                // count of three also proves the column is there.
                Assert.Equal(3, Site.Rows(Site.EDITOR, "SELECT DISPLAY_ACCESS FROM PROPERTY_CONTROLS").Count);
            }
        }

        [Fact]
        public void SecondStartKeepsChoicesAndAddsWhatIsNew()
        {
            using (new Site())
            {
                // The first start seeds DO_ENABLE and DO_LISTS so that the updates below have rows
                // to change.
                new MainForm().Dispose();
                // These stand for choices made in the wizard, which the second start must not
                // reset.
                Site.Execute(Site.WIZARD_SITE, "UPDATE DO_ENABLE SET ENABLE = 2, QTY = 5 WHERE REF = 3; UPDATE DO_LISTS SET REPLACE = 1, REFRESH = 1 WHERE ID = 11");
                // Property 6 and default-only list 14 are new since the first start and should be
                // added without touching older rows.
                Site.Execute(Site.WIZARD, "INSERT INTO T_PROPERTIES VALUES (6, 'Web site', 'Shows the web site of a client.')");
                Site.Execute(Site.DEFAULT_EDITOR, "INSERT INTO LIST (ID, NAME, GR_LIST, LIVE) VALUES (14, 'Carriers', 3, 1)");

                new MainForm().Dispose();

                // REF 3 keeps ENABLE 2 and QTY 5, while the new REF 6 gets the same 0 and 1 as
                // every first seeding.
                Assert.Equal(new List<string> { "1|0|1", "2|0|1", "3|2|5", "4|0|1", "5|0|1", "6|0|1" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT REF, ENABLE, QTY FROM DO_ENABLE ORDER BY REF"));
                // REPLACE and REFRESH come back as the booleans True and False.
                Assert.Equal(new List<string> { "11|True|True", "14|False|False" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT ID, REPLACE, REFRESH FROM DO_LISTS WHERE ID IN (11, 14) ORDER BY ID"));
                // GR_LIST 3 resolves to the group name Logistics, and LIST_ID 0 with DEFAULT_ID 14
                // marks the list as present only in the default editor.
                Assert.Equal(new List<string> { "Logistics _Carriers|0|14" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT LIST_GROUP_NAME_NAME, LIST_ID, DEFAULT_ID FROM DO_LISTS WHERE ID = 14"));
            }
        }

        // UpdateDoLists: the site's names win, the default's fill what the site left empty, and a
        // list gone from both files leaves DO_LISTS.
        [Fact]
        public void UpdateDoListsMergesNamesAndDropsGoneLists()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // Blanking the site name of list 10 tests the merge, and deleting list 13, which
                // DEFAULT_ID 0 shows the default never had, removes it from both files.
                Site.Execute(Site.EDITOR, "UPDATE LIST SET NAME = '' WHERE ID = 10; DELETE FROM LIST WHERE ID = 13");
                // The slots are the wizard, wizard-site, editor and default-editor files, then the
                // message slot.
                object[] objArgs = { Site.WIZARD, Site.WIZARD_SITE, Site.EDITOR, Site.DEFAULT_EDITOR, null };

                Assert.True((bool)Site.Call(form, "UpdateDoLists", objArgs));
                // LIST_NAME for 10 is filled with "Countries", yet the combined name keeps the
                // site's empty name and ends right after "Geography _".
                Assert.Equal(new List<string> {
                    "10|Countries|Geography _",
                    "11|Regions (old)|Geography _Regions (old)",
                    "12|Delivery routes|Logistics _Delivery routes" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT ID, LIST_NAME, LIST_GROUP_NAME_NAME FROM DO_LISTS ORDER BY ID"));
            }
        }

        // A LIST row that cannot be read fails the sync and leaves DO_LISTS as it was.
        [Fact]
        public void UpdateDoListsWritesNothingWhenAListCannotBeRead()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // A null GR_LIST makes row 11 unreadable while every other list stays valid.
                Site.Execute(Site.EDITOR, "UPDATE LIST SET GR_LIST = NULL WHERE ID = 11");
                // The snapshot lets the test check that rows 10 and 12, readable on their own,
                // were not written either.
                List<string> listBefore = Site.Rows(Site.WIZARD_SITE, "SELECT * FROM DO_LISTS ORDER BY ID");
                object[] objArgs = { Site.WIZARD, Site.WIZARD_SITE, Site.EDITOR, Site.DEFAULT_EDITOR, null };

                Assert.False((bool)Site.Call(form, "UpdateDoLists", objArgs));
                Assert.NotEmpty((string)objArgs[4]);
                Assert.Equal(listBefore, Site.Rows(Site.WIZARD_SITE, "SELECT * FROM DO_LISTS ORDER BY ID"));
            }
        }

        [Fact]
        public void ChecksOfTheWizardDatabasesFailWithTheirMessage()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                // A file that is not there must fail with a message that quotes its name.
                object[] objArgs = { "Missing.mdb", "T_PROPERTIES", null };
                Assert.False((bool)Site.Call(form, "IsAccessTableExists", objArgs));
                Assert.Contains("'Missing.mdb'", (string)objArgs[2]);
                Assert.Contains("DOES NOT EXIST", (string)objArgs[2]);

                // The name must match exactly.
                objArgs = new object[] { Site.WIZARD, "t_properties", null };
                Assert.False((bool)Site.Call(form, "IsAccessTableExists", objArgs));
                Assert.StartsWith("The table 't_properties' that this wizard requires does not exist!", (string)objArgs[2]);

                // An unknown table name must fail before anything is written to New.mdb.
                objArgs = new object[] { "New.mdb", "DO_OTHER", null };
                Assert.False((bool)Site.Call(form, "CreateAccessTable", objArgs));
                Assert.StartsWith("The Table 'DO_OTHER' is UNDEFINED!", (string)objArgs[2]);
                // sqlite_master lists every table in a SQLite file, so an empty result shows that
                // no table was created.
                Assert.Empty(Site.Rows("New.mdb", "SELECT name FROM sqlite_master"));

                // A file that does not open gives its own message, not an error from the close.
                File.WriteAllText("Corrupt.mdb", "This is not a database file.");
                objArgs = new object[] { "Corrupt.mdb", "T_PROPERTIES", null };
                Assert.False((bool)Site.Call(form, "IsAccessTableExists", objArgs));
                Assert.Contains("not a database", (string)objArgs[2]);

                // An empty T_PROPERTIES leaves nothing to seed, and AutoPopulateDoEnable must
                // report that instead of returning true.
                Site.Execute(Site.WIZARD, "DELETE FROM T_PROPERTIES");
                objArgs = new object[] { Site.WIZARD, Site.WIZARD_SITE, null };
                Assert.False((bool)Site.Call(form, "AutoPopulateDoEnable", objArgs));
                Assert.StartsWith("The table '[T_PROPERTIES]' is EMPTY!", (string)objArgs[2]);
            }
        }
    }
}
