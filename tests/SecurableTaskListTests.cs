/*
 * Runs the whole security upgrade against small database files and checks what it saves: tasks are
 * created and linked to roles, then removed, renamed or untracked; category orderings shift and
 * nested-set numbers are rebuilt. A second run leaves the file unchanged. Without the Application
 * Administrator role only the create tasks fail, and the others still run.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using static Sage.MINOVIO.Security.Upgrade.Tests.TestDatabase;

namespace Sage.MINOVIO.Security.Upgrade.Tests
{
    public class SecurableTaskListTests
    {
        /// <summary>
        /// The list must be built before SecureTasks runs. The fourth test builds it separately so
        /// that it can attach handlers first.
        /// </summary>
        static void Upgrade()
        {
            new SecurableTaskListCreator().CreateSecurableTaskList().SecureTasks();
        }

        /// <summary>
        /// The explicit int conversion of XAttribute parses the attribute text and throws when the
        /// attribute is missing. A missing number therefore fails the test instead of reading as
        /// zero.
        /// </summary>
        static int Number(XElement row, string column)
        {
            return (int)row.Attribute(column);
        }

        [Fact]
        public void SecureTasks_CreatesRemovesRenamesAndUntracksTasks()
        {
            // Each row sets up one kind of change. The pj categories are the parents of the new
            // task, fs-settings is to be removed, ap-void is to be renamed, and pj-finalize is to
            // be untracked.
            TestDatabase db = new TestDatabase(Admin,
                Category("pj", "Project Management Application"),
                Category("pj-tools", "Project Management Tools", "pj"),
                Category("pj-finalize", "Project Management Finalize Field Reports", "pj"),
                Category("fs-settings", "Fin Stmt Designer Settings"),
                Activity("fs-settings", "FS > Settings"),
                Category("ap-void", "Accounts Payable Void Checks"),
                Activity("ap-void", "AP > Void Checks", "AP3100"));

            Upgrade();

            XElement activity = db.Row("Activity", "PJ > Move Jobs");
            XElement category = db.Row("ActivityCategory", "Project Management Move Jobs");
            // The new activity must carry the application abbreviation followed by the task
            // number, which is the form GetActivityByTask looks up.
            Assert.Equal("PJ7010", (string)activity.Attribute("AlternateActivityId"));
            Assert.Equal("pj-tools", (string)category.Attribute("ParentActivityCategoryId"));
            // FirstAttribute is the row's id because the id column is written first. Linked gives
            // the role ids of that activity, sorted.
            Assert.Equal(new[] { "admin" }, db.Linked("ActivityRole", activity.FirstAttribute.Value));
            Assert.Equal(new[] { "admin" }, db.Linked("CategoryRole", category.FirstAttribute.Value));
            // The new category must link to the new activity and to nothing else.
            Assert.Equal(new[] { activity.FirstAttribute.Value }, db.Linked("CategoryActivity", category.FirstAttribute.Value));
            Assert.Null(db.Row("Activity", "FS > Settings"));
            Assert.Null(db.Row("ActivityCategory", "Fin Stmt Designer Settings"));
            Assert.Equal("Void Payments", (string)db.Row("Activity", "AP > Void Checks").Attribute("DisplayName"));
            Assert.Equal("Void Payments", (string)db.Row("ActivityCategory", "Accounts Payable Void Checks").Attribute("DisplayName"));
            Assert.Equal("false", (string)db.Row("ActivityCategory", "Project Management Finalize Field Reports").Attribute("Tracked"));

            XElement application = db.Row("ActivityCategory", "Project Management Application");
            XElement tools = db.Row("ActivityCategory", "Project Management Tools");
            // If the numbers nest properly, the application's left is less than tools' left, which
            // is less than the category's left. The category's right is then less than tools'
            // right, which is less than the application's right.
            int[] nested =
            {
                Number(application, "LeftSetNumber"), Number(tools, "LeftSetNumber"), Number(category, "LeftSetNumber"),
                Number(category, "RightSetNumber"), Number(tools, "RightSetNumber"), Number(application, "RightSetNumber")
            };
            // Sorting and removing repeats gives the same sequence only when it is strictly
            // increasing. For example, 1, 2, 3, 4, 5, 8 passes, while 1, 2, 2, 3, 4, 5 or 1, 3, 2,
            // 4, 5, 6 fails.
            Assert.Equal(nested.OrderBy(number => number).Distinct(), nested);
            // Every category, including those outside the PJ tree, must have been numbered away
            // from the column's default of 0.
            Assert.All(db.Rows("ActivityCategory"), row => Assert.True(Number(row, "LeftSetNumber") > 0));
        }

        [Fact]
        public void SecureTasks_NewCategoryGoesInAtItsOrderingAndToTheRolesOfItsParent()
        {
            // The orderings 7, 8 and 10 under Payroll Setup leave room to check where the new
            // category goes in and which siblings move.
            TestDatabase db = new TestDatabase(Admin,
                Category("pr-setup", "Payroll Setup"),
                Category("before", "Payroll Before", "pr-setup", 7),
                Category("at", "Payroll At", "pr-setup", 8),
                Category("after", "Payroll After", "pr-setup", 10),
                Category("vendors", "Accounts Payable Setup Vendors"),
                Role("clerk", "Clerk"),
                Role("viewer", "Viewer"),
                Role("security", "Security Administrator", true),
                Link("CategoryRole", "vendors", "clerk"),
                Link("CategoryRole", "vendors", "security"));

            Upgrade();

            string[] payrollSetup = { "Payroll Before", "Payroll SuperStream Funds", "Payroll At", "Payroll After" };
            // The new category takes 8, between Before and At. At moves from 8 to 9, and After
            // moves from 10 to 11, even though 9 was free.
            Assert.Equal(new[] { 7, 8, 9, 11 }, payrollSetup.Select(name => Number(db.Row("ActivityCategory", name), "RelativeOrdering")));
            string vendorSetup = db.Id("ActivityCategory", "Accounts Payable Vendor Setup EPS");
            // Vendors is linked to clerk and to the system role security. Only admin and clerk are
            // expected, in ordinal order.
            Assert.Equal(new[] { "admin", "clerk" }, db.Linked("CategoryRole", vendorSetup));
        }

        [Fact]
        public void SecureTasks_SecondRunChangesNothing()
        {
            TestDatabase db = new TestDatabase(Admin,
                Category("vendors", "Accounts Payable Setup Vendors"),
                Role("clerk", "Clerk"),
                Link("CategoryRole", "vendors", "clerk"));
            Upgrade();
            // The database rewrites the whole file on every save, so comparing the text shows
            // whether the second run changed any content, not whether it saved.
            string upgraded = File.ReadAllText(db.FilePath);

            Upgrade();

            Assert.Equal(upgraded, File.ReadAllText(db.FilePath));
        }

        [Fact]
        public void SecureTasks_WithoutApplicationAdministrator_CreateTasksFailAndTheOthersRun()
        {
            // No Admin row is given, so the Application Administrator role is absent.
            TestDatabase db = new TestDatabase(
                Category("fs-settings", "Fin Stmt Designer Settings"),
                Activity("fs-settings", "FS > Settings"));
            SecurableTaskList list = new SecurableTaskListCreator().CreateSecurableTaskList();
            List<SecurableTask> failed = new List<SecurableTask>();
            foreach (SecurableTask task in list.GetList())
            {
                // Each task that fails reports itself as the sender, so the list records which
                // tasks failed and in what order.
                task.FailureOccurred += (sender, e) => failed.Add((SecurableTask)sender);
            }

            list.SecureTasks();

            // Sequence equality requires that exactly the CreateNewActivity tasks fail, and in
            // list order.
            Assert.Equal(list.GetList().Where(task => task.UpgradeTaskId == SecurableTask.UpgradeTaskIdentifier.CreateNewActivity), failed);
            // TestDatabase points SAGE_LOG_FILE at this path, so the failure message must be
            // logged there.
            Assert.Contains("Upgrading security to 14.1.0 failed", File.ReadAllText(db.LogPath));
            // The removal task still runs after the create tasks fail.
            Assert.Null(db.Row("Activity", "FS > Settings"));
        }
    }
}
