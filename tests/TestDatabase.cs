using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sage.AOF;
using Sage.Business.AOF;
using Xunit;

// The settings and the working set are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sage.MINOVIO.Security.Upgrade.Tests
{
    /// <summary>
    /// A security database file of a few rows for one test: the settings point at it and a session
    /// on it is in the working set, as the host does. Rows are read back from the file.
    /// </summary>
    sealed class TestDatabase
    {
        /// <summary>
        /// The tests expect the id admin to be linked to every activity and category the upgrade
        /// creates.
        /// </summary>
        public const string Admin = "<Role SecurityRoleId='admin' RoleName='Application Administrator' SystemRole='true' />";
        /// <summary>
        /// Each instance gets a new file name, so no test reads another test's rows.
        /// </summary>
        public readonly string FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        public readonly string LogPath;

        public TestDatabase(params string[] rows)
        {
            // The log sits beside the database file, with the same name and a .log extension.
            LogPath = Path.ChangeExtension(FilePath, ".log");
            File.WriteAllText(FilePath, "<SecurityDatabase>" + string.Concat(rows) + "</SecurityDatabase>");
            // Both variables are set before the session below is made, since that session is meant
            // to be on this file.
            Environment.SetEnvironmentVariable("SAGE_SECURITY_DATABASE", FilePath);
            Environment.SetEnvironmentVariable("SAGE_LOG_FILE", LogPath);
            new WorkingSet().SetValue(Constants.Session, SessionFactoryLoader.GetSession(), WorkingSetScope.Global);
        }

        public static string Role(string id, string name, bool system = false)
        {
            // Values go inside single quotes without escaping, so they must not contain ', < or &.
            return $"<Role SecurityRoleId='{id}' RoleName='{name}' SystemRole='{(system ? "true" : "false")}' />";
        }

        public static string Activity(string id, string name, string alternateId = "")
        {
            // The default writes an empty AlternateActivityId attribute rather than leaving it
            // out.
            return $"<Activity ActivityId='{id}' ActivityName='{name}' AlternateActivityId='{alternateId}' />";
        }

        public static string Category(string id, string name, string parent = null, int ordering = 0, bool displayed = true)
        {
            // With no parent the attribute is left out, which makes the category a top-level one.
            string parentId = parent == null ? "" : $"ParentActivityCategoryId='{parent}'";
            return $"<ActivityCategory ActivityCategoryId='{id}' ActivityCategoryName='{name}' {parentId} RelativeOrdering='{ordering}' Displayed='{(displayed ? "true" : "false")}' />";
        }

        public static string Link(string table, string id, string otherId)
        {
            // Every table but ActivityRole is given the category and role columns.
            string[] columns = table == "ActivityRole" ? new[] { "ActivityId", "SecurityRoleId" } : new[] { "ActivityCategoryId", "SecurityRoleId" };
            return $"<{table} {columns[0]}='{id}' {columns[1]}='{otherId}' />";
        }

        public IEnumerable<XElement> Rows(string table)
        {
            return XDocument.Load(FilePath).Root.Elements(table);
        }

        /// <summary>The row of that name (its second attribute), or null.</summary>
        public XElement Row(string table, string name)
        {
            // The lookup relies on the name being the second attribute, as every helper above
            // writes it. SingleOrDefault throws when two rows share a name.
            return Rows(table).SingleOrDefault(row => row.FirstAttribute.NextAttribute.Value == name);
        }

        public string Id(string table, string name)
        {
            // This throws when no row has that name.
            return Row(table, name).FirstAttribute.Value;
        }

        /// <summary>The ids linked to one id in a link table, sorted.</summary>
        public IEnumerable<string> Linked(string table, string id)
        {
            // The first attribute is the owning id and the last is the linked id. The ordinal sort
            // makes the order independent of culture, e.g. admin before clerk.
            return Rows(table).Where(link => link.FirstAttribute.Value == id).Select(link => link.LastAttribute.Value).OrderBy(other => other, StringComparer.Ordinal).ToList();
        }
    }
}
