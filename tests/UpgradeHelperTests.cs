/*
 * Tests the upgrade helper's CreateActivity against a TestDatabase seeded with the admin role and
 * any given roles, activities and ActivityRole links. Each test builds its database first, then a
 * new UpgradeHelper, and checks the returned activity name and the role keys linked to that
 * activity. The cases are a new activity, an existing one, a name clash, no role, and a failing
 * save. The last test reads a private static field of SecurityServices by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Sage.ActivitySecurity.MINOVIO;
using Sage.Business.Security;
using Xunit;
using static Sage.MINOVIO.Security.Upgrade.Tests.TestDatabase;

namespace Sage.MINOVIO.Security.Upgrade.Tests
{
    public class UpgradeHelperTests
    {
        [Fact]
        public void CreateActivity_ForANewSecurityId_CreatesTheDataFilesActivity()
        {
            TestDatabase db = new TestDatabase(Admin, Role("clerk", "Clerk"));
            IUpgradeHelper helper = new UpgradeHelper();

            // The empty first argument means there is no existing security ID, so a new activity
            // is made from the file path and company.
            string name = helper.CreateActivity("", "/data/Construction.dat", "Acme Builders", "Clerk", true);

            Assert.Equal("Construction.datAcms", name);
            string description = (string)db.Row("Activity", name).Attribute("Description");
            Assert.Contains("Construction.dat", description);
            Assert.Contains("Acme Builders", description);
            // The role is passed by its display name "Clerk", but links are read back by role key,
            // with admin listed first.
            Assert.Equal(new[] { "admin", "clerk" }, db.Linked("ActivityRole", db.Id("Activity", name)));
        }

        [Fact]
        public void CreateActivity_SetsRolesOfAnExistingActivityAndMakesNewNamesUnique()
        {
            TestDatabase db = new TestDatabase(Admin, Role("clerk", "Clerk"), Role("manager", "Manager"),
                Activity("payroll", "Payroll Data"),
                Activity("taken", "Construction.datAcms"),
                Link("ActivityRole", "payroll", "admin"),
                Link("ActivityRole", "payroll", "clerk"));
            IUpgradeHelper helper = new UpgradeHelper();

            // an existing security ID keeps Application Administrator, and the given role replaces its others
            Assert.Equal("Payroll Data", helper.CreateActivity("Payroll Data", "/data/Payroll.dat", "Acme", "Manager", false));
            Assert.Equal(new[] { "admin", "manager" }, db.Linked("ActivityRole", "payroll"));

            // a taken name gives a new activity of another name
            string name = helper.CreateActivity("", "/data/Construction.dat", "Acme Builders", "Clerk", false);
            // The seeded "taken" activity already holds the name the first test expects, so the
            // helper must choose another.
            Assert.NotEqual("Construction.datAcms", name);
            Assert.Equal(new[] { "admin", "clerk" }, db.Linked("ActivityRole", db.Id("Activity", name)));
            // Proves the clerk link went to the new activity and not to the one that already had
            // the name.
            Assert.Empty(db.Linked("ActivityRole", "taken"));

            // with no role, Application Administrator alone
            name = helper.CreateActivity("", "/data/Other.dat", "Acme", "", false);
            Assert.Equal(new[] { "admin" }, db.Linked("ActivityRole", db.Id("Activity", name)));
        }

        [Fact]
        public void CreateActivity_ExpiresTheEscalationWhenTheSaveFails()
        {
            TestDatabase db = new TestDatabase(Admin, Activity("payroll", "Payroll Data"));
            File.Delete(db.FilePath);
            // A directory at the file's path makes the save throw after the escalation has begun.
            Directory.CreateDirectory(db.FilePath); // the database file can't be written
            IUpgradeHelper helper = new UpgradeHelper();

            Assert.ThrowsAny<Exception>(() => helper.CreateActivity("Payroll Data", "/data/Payroll.dat", "Acme", "", true));
            HashSet<string> inForce = (HashSet<string>)typeof(SecurityServices).GetField("_escalationLicenses", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // An empty set after the exception shows that the escalation was expired on the
            // failure path too.
            Assert.Empty(inForce);
        }
    }
}
