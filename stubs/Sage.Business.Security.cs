// Stand-in of Sage's framework (Sage.Business.Security), which can't be had: the security services
// over the database of Sage.Business.AOF. Cached objects are copies; a get that finds nothing leaves them null.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>A copy of one row of the security database.</summary>
    public abstract class EntityClass
    {
        internal DataRow Row;

        public void LoadValues(DataRow dataRow)
        {
            Row = dataRow.Table.Clone().Rows.Add(dataRow.ItemArray);
        }

        internal object Get([CallerMemberName] string column = null)
        {
            return Row[column] is DBNull ? null : Row[column];
        }

        internal void Set(object value, [CallerMemberName] string column = null)
        {
            Row[column] = value ?? DBNull.Value;
        }
    }

    public sealed class RoleClass : EntityClass
    {
        public const string RoleIdentifierName = "RoleName";

        public string SecurityRoleId { get { return (string)Get(); } }
    }

    public sealed class ActivityClass : EntityClass
    {
        public string ActivityId { get { return (string)Get(); } }
        public string ActivityName { get { return (string)Get(); } set { Set(value); } }
        public string DisplayName { get { return (string)Get(); } set { Set(value); } }
        public string Description { get { return (string)Get(); } set { Set(value); } }
        public bool Disabled { get { return (bool)Get(); } set { Set(value); } }
        public string AlternateActivityId { get { return (string)Get(); } set { Set(value); } }
    }

    public sealed class ActivityCategoryClass : EntityClass
    {
        public const string ActivityCategoryNameColumn = "ActivityCategoryName";

        public string ActivityCategoryId { get { return (string)Get(); } }
        public string ActivityCategoryName { get { return (string)Get(); } set { Set(value); } }
        public string DisplayName { get { return (string)Get(); } set { Set(value); } }
        public string Description { get { return (string)Get(); } set { Set(value); } }
        public short RelativeOrdering { get { return (short)Get(); } set { Set(value); } }
        public string ParentActivityCategoryId { get { return (string)Get(); } set { Set(value); } }
        public bool Displayed { get { return (bool)Get(); } set { Set(value); } }
        public bool Tracked { get { return (bool)Get(); } set { Set(value); } }

        static DataTable Categories(IEntityService ies)
        {
            return ((SecurityDatabase)ies).Data.Tables["ActivityCategory"];
        }

        /// <summary>The id of the category of that name, or null.</summary>
        public static string GetIdFromName(IEntityService ies, string name)
        {
            DataRow row = SecurityDatabase.Find(Categories(ies), ActivityCategoryNameColumn, name);
            return row == null ? null : (string)row[0];
        }

        public static DataTable GetActivityCategories(IEntityService ies)
        {
            return Categories(ies).Copy();
        }

        /// <summary>Numbers each top-level category's tree as nested sets, children in RelativeOrdering order.</summary>
        public static void RecomputeApplicationLeftRightSetNumbers(IEntityService ies)
        {
            foreach (DataRow top in Children(Categories(ies), DBNull.Value))
            {
                Number(top, 1);
            }
            ((SecurityDatabase)ies).Save();
        }

        static int Number(DataRow category, int left)
        {
            int right = left + 1;
            foreach (DataRow child in Children(category.Table, category[0]))
            {
                right = Number(child, right) + 1;
            }
            category["LeftSetNumber"] = left;
            category["RightSetNumber"] = right;
            return right;
        }

        static IEnumerable<DataRow> Children(DataTable categories, object parentId)
        {
            return categories.Rows.Cast<DataRow>()
                .Where(row => Equals(row["ParentActivityCategoryId"], parentId))
                .OrderBy(row => (short)row["RelativeOrdering"]).ToList();
        }
    }

    /// <summary>What the services share: the database of their entity service, and loading and saving copies.</summary>
    public abstract class EntityServices
    {
        public IEntityService EntityService { get; set; }

        internal SecurityDatabase Database
        {
            get { return (SecurityDatabase)EntityService; }
        }

        internal DataTable Table(string name)
        {
            return Database.Data.Tables[name];
        }

        internal DataRow Find(string table, string column, object value)
        {
            return SecurityDatabase.Find(Table(table), column, value);
        }

        internal DataRow NewRow(string table)
        {
            DataRow row = Table(table).NewRow();
            row[0] = Guid.NewGuid().ToString();
            return row;
        }

        internal static T Copy<T>(DataRow row) where T : EntityClass, new()
        {
            if (row == null)
            {
                return null;
            }
            T entity = new T();
            entity.LoadValues(row);
            return entity;
        }

        internal RelationsServices Relations(EntityClass owner, string links, string others)
        {
            return owner == null ? null : new RelationsServices(owner.Row, Table(links), Table(others));
        }

        internal void Save(EntityClass entity, params RelationsServices[] relations)
        {
            DataTable table = Table(entity.Row.Table.TableName);
            DataRow row = SecurityDatabase.Find(table, table.Columns[0].ColumnName, entity.Row[0]);
            if (row == null)
            {
                table.Rows.Add(entity.Row.ItemArray);
            }
            else
            {
                row.ItemArray = entity.Row.ItemArray;
            }
            foreach (RelationsServices relation in relations)
            {
                relation.Apply();
            }
            Database.Save();
        }

        /// <summary>Deletes the entity and its links.</summary>
        internal void Delete(EntityClass entity, params string[] links)
        {
            string idColumn = entity.Row.Table.Columns[0].ColumnName;
            SecurityDatabase.DeleteRows(Table(entity.Row.Table.TableName), idColumn, (string)entity.Row[0]);
            foreach (string link in links)
            {
                SecurityDatabase.DeleteRows(Table(link), idColumn, (string)entity.Row[0]);
            }
            Database.Save();
        }
    }

    public sealed class ActivityServices : EntityServices
    {
        RelationsServices _roles;

        public ActivityClass CachedActivity { get; private set; }

        public IRelationsServices ActivityRolesRelations
        {
            get { return _roles; }
        }

        /// <summary>The roles of the activity: a table whose column RoleClass.RoleIdentifierName holds their names.</summary>
        public DataTable CachedActivityRoles
        {
            get { return _roles.Rows(); }
        }

        public ISession SessionInfo
        {
            set { EntityService = EntityServiceFactory.Create(value); }
        }

        void Load(DataRow row)
        {
            CachedActivity = Copy<ActivityClass>(row);
            _roles = Relations(CachedActivity, "ActivityRole", "Role");
        }

        public void GetActivityByName(string activityName)
        {
            Load(Find("Activity", "ActivityName", activityName));
        }

        /// <summary>The activity whose AlternateActivityId is the application's abbreviation followed by the task number.</summary>
        public void GetActivityByTask(short task, string applicationAbbreviation)
        {
            Load(Find("Activity", "AlternateActivityId", applicationAbbreviation + task));
        }

        public void NewActivity()
        {
            Load(NewRow("Activity"));
        }

        public void SaveActivity()
        {
            Save(CachedActivity, _roles);
        }

        public void DeleteActivity()
        {
            Delete(CachedActivity, "ActivityRole", "CategoryActivity");
        }
    }

    public sealed class RoleServices : EntityServices
    {
        RelationsServices _categories;

        public RoleClass CachedRole { get; private set; }

        public IRelationsServices RoleActivityCategoriesRelations
        {
            get { return _categories; }
        }

        void Load(DataRow row)
        {
            CachedRole = Copy<RoleClass>(row);
            _categories = Relations(CachedRole, "CategoryRole", "ActivityCategory");
        }

        public void GetRoleByName(string roleName)
        {
            Load(Find("Role", RoleClass.RoleIdentifierName, roleName));
        }

        public void GetRoleById(string securityRoleId)
        {
            Load(Find("Role", "SecurityRoleId", securityRoleId));
        }

        public DataTable GetDisplayedNonSystemRoles()
        {
            return SecurityDatabase.Select(Table("Role"), row => (bool)row["Displayed"] && !(bool)row["SystemRole"]);
        }

        public void SaveRole()
        {
            Save(CachedRole, _categories);
        }
    }

    public sealed class ActivityCategoryServices : EntityServices
    {
        RelationsServices _activities;
        RelationsServices _roles;

        public ActivityCategoryClass CachedActivityCategory { get; private set; }

        public IRelationsServices CategoryActivitiesRelations
        {
            get { return _activities; }
        }

        public IRelationsServices CategoryRolesRelations
        {
            get { return _roles; }
        }

        void Load(DataRow row)
        {
            CachedActivityCategory = Copy<ActivityCategoryClass>(row);
            _activities = Relations(CachedActivityCategory, "CategoryActivity", "Activity");
            _roles = Relations(CachedActivityCategory, "CategoryRole", "Role");
        }

        public void GetActivityCategory(string activityCategoryId)
        {
            Load(Find("ActivityCategory", "ActivityCategoryId", activityCategoryId));
        }

        public void NewActivityCategory()
        {
            Load(NewRow("ActivityCategory"));
        }

        public void SaveActivityCategory()
        {
            Save(CachedActivityCategory, _activities, _roles);
        }

        /// <summary>Saves the category as one of the application's category.</summary>
        public void SaveActivityCategory(string applicationActivityCategoryId)
        {
            CachedActivityCategory.Set(applicationActivityCategoryId, "ApplicationActivityCategoryId");
            SaveActivityCategory();
        }

        public void DeleteActivityCategory()
        {
            Delete(CachedActivityCategory, "CategoryActivity", "CategoryRole");
        }

        /// <summary>The categories directly under the one given.</summary>
        public DataTable GetAllSubCategories(string activityCategoryId)
        {
            return SecurityDatabase.Select(Table("ActivityCategory"), row => Equals(row["ParentActivityCategoryId"], activityCategoryId));
        }

        public void BatchShowHideActivityCategories(StringCollection show, StringCollection hide)
        {
            foreach (DataRow row in Table("ActivityCategory").Rows)
            {
                string name = (string)row[ActivityCategoryClass.ActivityCategoryNameColumn];
                if (show.Contains(name) || hide.Contains(name))
                {
                    row["Displayed"] = show.Contains(name);
                }
            }
            Database.Save();
        }
    }

    public static class SecurityServices
    {
        /// <summary>The privilege-escalation keys in force.</summary>
        static readonly HashSet<string> _escalationLicenses = new HashSet<string>();

        public static void InvokePrivilegeEscalationLicense(string license)
        {
            _escalationLicenses.Add(license);
        }

        public static void ExpirePrivilegeEscalationLicense(string license)
        {
            _escalationLicenses.Remove(license);
        }

        /// <summary>Reloads every open database from its file.</summary>
        public static void ForceCacheRefresh()
        {
            SecurityDatabase.ReloadAll();
        }
    }
}
