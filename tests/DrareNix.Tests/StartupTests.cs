using System.Collections.Generic;
using Xunit;

namespace DrareNix.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartFillsDoEnableAndDoLists()
        {
            using (new Site())
            using (MainForm form = new MainForm())
            {
                Assert.Equal(new List<string> { "1|0|1", "2|0|1", "3|0|1", "4|0|1", "5|0|1" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT REF, ENABLE, QTY FROM DO_ENABLE ORDER BY REF"));
                Assert.Equal(new List<string> {
                    "10|Countries|Geography|Geography _Countries|10|10|False|False|0",
                    "11|Regions (old)|Geography|Geography _Regions (old)|11|11|False|False|1",
                    "12|Delivery routes|Logistics|Logistics _Delivery routes|0|12|False|False|4",
                    "13|Old codes|Codes|Codes _Old codes|13|0|False|False|0" },
                    Site.Rows(Site.WIZARD_SITE, "SELECT * FROM DO_LISTS ORDER BY ID"));
            }
        }
    }
}
