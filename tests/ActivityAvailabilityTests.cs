/*
 * Checks that EnableDisableActiveApplications, given one application's abbreviation and name,
 * marks that application's categories displayed and every other category hidden, reading the
 * result back from the saved database file.
 */
using System.Collections.Specialized;
using System.Linq;
using Sage.ActivitySecurity.MINOVIO;
using Xunit;
using static Sage.MINOVIO.Security.Upgrade.Tests.TestDatabase;

namespace Sage.MINOVIO.Security.Upgrade.Tests
{
    public class ActivityAvailabilityTests
    {
        [Fact]
        public void EnableDisableActiveApplications_ShowsTheActiveAndHidesTheOthers()
        {
            // The AP categories start hidden and the PJ ones shown, so the assertion sees changes
            // in both directions.
            TestDatabase db = new TestDatabase(
                Category("ap", "Accounts Payable Application", displayed: false),
                Category("ap-reports", "AP Reports", "ap", displayed: false),
                Category("ap-odbc", "ODBC Read - AP Vendors", "ap", displayed: false),
                Category("pj", "Project Management Application"),
                Category("pj-reports", "PJ Reports", "pj"),
                Category("pj-odbc", "ODBC Read - PJ Jobs", "pj"));

            ActivityAvailability.EnableDisableActiveApplications(new StringCollection { "AP" }, new StringCollection { "Accounts Payable" });

            // The expected values follow the order in which the rows were given to TestDatabase.
            Assert.Equal(new[] { "true", "true", "true", "false", "false", "false" },
                db.Rows("ActivityCategory").Select(row => (string)row.Attribute("Displayed")));
        }
    }
}
