// The caller's part: opens a session, puts it in the working set as the host does, and runs one job.
using System;
using System.Collections.Specialized;
using System.Linq;
using Sage.ActivitySecurity.MINOVIO;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.MINOVIO.Security.Upgrade;

// Runs one of three jobs picked by the first argument, each after Host stores a session in the
// global working set. A job runs only when the argument count matches exactly; otherwise the usage
// text prints and the exit code is 1.
switch (args.FirstOrDefault())
{
    case "upgrade" when args.Length == 1:
        Host();
        SecurableTaskList list = new SecurableTaskListCreator().CreateSecurableTaskList();
        int updates = 0, failures = 0;
        foreach (SecurableTask task in list.GetList())
        {
            // The counter is shared by all tasks, so numbering continues across the whole list
            // rather than restarting per task.
            task.ProgressUpdate += (sender, e) => Console.WriteLine("{0}: {1}", ++updates, e.CurrentItem);
            task.FailureOccurred += (sender, e) =>
            {
                failures++;
                Console.WriteLine("Failed: {0}", task.NewActivityName ?? task.NewActivityCategoryName);
            };
        }
        // Handlers are attached above first so that events raised during this call reach them.
        list.SecureTasks();
        Console.WriteLine("{0} tasks, {1} failures", list.NumberOfTasks, failures);
        return 0;
    case "availability" when args.Length == 3:
        Host();
        ActivityAvailability.EnableDisableActiveApplications(Sorted(args[1]), Sorted(args[2]));
        return 0;
    case "create-activity" when args.Length == 6:
        Host();
        IUpgradeHelper helper = new UpgradeHelper();
        // bool.Parse accepts only true or false, in any letter case, and throws otherwise.
        Console.WriteLine(helper.CreateActivity(args[1], args[2], args[3], args[4], bool.Parse(args[5])));
        return 0;
}
Console.Error.WriteLine("usage: upgrade");
Console.Error.WriteLine("       availability ABBR,ABBR,... \"NAME,NAME,...\"");
Console.Error.WriteLine("       create-activity SECURITY_ID FULL_FILE_PATH COMPANY ROLE true|false");
return 1;

static void Host()
{
    new WorkingSet().SetValue(Constants.Session, SessionFactoryLoader.GetSession(), WorkingSetScope.Global);
}

static StringCollection Sorted(string list)
{
    StringCollection sorted = new StringCollection();
    // Ordinal sort puts "b,A" as A then b; empty entries from doubled commas are kept.
    sorted.AddRange(list.Split(',').OrderBy(item => item, StringComparer.Ordinal).ToArray());
    return sorted;
}
