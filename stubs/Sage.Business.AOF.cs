// Stand-in of Sage's framework (Sage.Business.AOF), which can't be had: sessions on a security
// database that is one XML file, and the relation services of its entities.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public static class SessionFactoryLoader
    {
        /// <summary>A session on the database file that the setting SAGE_SECURITY_DATABASE names.</summary>
        public static ISession GetSession()
        {
            return new Session(SecurityDatabase.Open(Environment.GetEnvironmentVariable("SAGE_SECURITY_DATABASE")));
        }
    }

    sealed class Session : ISession
    {
        readonly SecurityDatabase _database;

        public Session(SecurityDatabase database)
        {
            _database = database;
        }

        public object GetObject(string name)
        {
            return name == "SystemConnection" ? _database : null;
        }
    }

    public interface IEntityService
    {
    }

    public static class EntityServiceFactory
    {
        public static IEntityService Create(ISession session)
        {
            return (SecurityDatabase)session.GetObject("SystemConnection");
        }
    }

    public interface IRelationsServices
    {
        bool AssociationExistsById(string id);
        bool AssociationExistsByName(string name);
        void AddAssociationById(string id);
        void AddAssociationByName(string name);
        void RemoveAssociationByName(string name);
    }

    /// <summary>
    /// The security database: one DataSet per file per process, shared by every session and
    /// service, written whole on every save. An entity table's first column is its id, its second its name.
    /// </summary>
    sealed class SecurityDatabase : IEntityService
    {
        static readonly Dictionary<string, SecurityDatabase> _open = new Dictionary<string, SecurityDatabase>();
        readonly string _path;
        public readonly DataSet Data = new DataSet("SecurityDatabase");

        SecurityDatabase(string path)
        {
            _path = path;
            DataTable roles = Table("Role", "SecurityRoleId", "RoleName");
            Column(roles, "Displayed", true);
            Column(roles, "SystemRole", false);
            DataTable activities = Table("Activity", "ActivityId", "ActivityName", "DisplayName", "Description", "AlternateActivityId");
            Column(activities, "Disabled", false);
            DataTable categories = Table("ActivityCategory", "ActivityCategoryId", "ActivityCategoryName", "DisplayName", "Description",
                "ParentActivityCategoryId", "ApplicationActivityCategoryId");
            Column(categories, "RelativeOrdering", (short)0);
            Column(categories, "Displayed", true);
            Column(categories, "Tracked", true);
            Column(categories, "LeftSetNumber", 0);
            Column(categories, "RightSetNumber", 0);
            Table("ActivityRole", "ActivityId", "SecurityRoleId");
            Table("CategoryActivity", "ActivityCategoryId", "ActivityId");
            Table("CategoryRole", "ActivityCategoryId", "SecurityRoleId");
            Reload();
        }

        DataTable Table(string name, params string[] columns)
        {
            DataTable table = Data.Tables.Add(name);
            foreach (string column in columns)
            {
                table.Columns.Add(column).ColumnMapping = MappingType.Attribute;
            }
            return table;
        }

        static void Column(DataTable table, string name, object defaultValue)
        {
            DataColumn column = table.Columns.Add(name, defaultValue.GetType());
            column.DefaultValue = defaultValue;
            column.ColumnMapping = MappingType.Attribute;
        }

        /// <summary>The database of a file; a file that does not exist yet is an empty database.</summary>
        public static SecurityDatabase Open(string path)
        {
            path = Path.GetFullPath(path);
            SecurityDatabase database;
            if (!_open.TryGetValue(path, out database))
            {
                _open[path] = database = new SecurityDatabase(path);
            }
            return database;
        }

        public static void ReloadAll()
        {
            foreach (SecurityDatabase database in _open.Values)
            {
                database.Reload();
            }
        }

        /// <summary>Reads the file; a value that it leaves out takes its column's default.</summary>
        void Reload()
        {
            Data.Clear();
            if (File.Exists(_path))
            {
                Data.ReadXml(_path, XmlReadMode.IgnoreSchema);
            }
            foreach (DataTable table in Data.Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (row[column] is DBNull)
                        {
                            row[column] = column.DefaultValue;
                        }
                    }
                }
            }
            Data.AcceptChanges();
        }

        public void Save()
        {
            Data.AcceptChanges();
            Data.WriteXml(_path);
        }

        public static DataRow Find(DataTable table, string column, object value)
        {
            foreach (DataRow row in table.Rows)
            {
                if (Equals(row[column], value))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>A copy of the rows that match.</summary>
        public static DataTable Select(DataTable table, Func<DataRow, bool> match)
        {
            DataTable copy = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                if (match(row))
                {
                    copy.ImportRow(row);
                }
            }
            return copy;
        }

        /// <summary>Deletes the rows whose column holds the id.</summary>
        public static void DeleteRows(DataTable table, string column, string id)
        {
            foreach (DataRow row in table.Select())
            {
                if (Equals(row[column], id))
                {
                    row.Delete();
                }
            }
        }
    }

    /// <summary>
    /// The links of one owner to the rows of another table, changed here and written when the owner is saved.
    /// </summary>
    sealed class RelationsServices : IRelationsServices
    {
        readonly DataTable _links;
        readonly DataTable _others;
        readonly string _ownerColumn;
        readonly string _ownerId;
        readonly HashSet<string> _ids = new HashSet<string>();
        bool _changed;

        public RelationsServices(DataRow owner, DataTable links, DataTable others)
        {
            _links = links;
            _others = others;
            _ownerColumn = owner.Table.Columns[0].ColumnName;
            _ownerId = (string)owner[0];
            foreach (DataRow row in links.Rows)
            {
                if (Equals(row[_ownerColumn], _ownerId))
                {
                    _ids.Add((string)row[OtherColumn]);
                }
            }
        }

        string OtherColumn
        {
            get { return _others.Columns[0].ColumnName; }
        }

        string IdOf(string name)
        {
            DataRow row = SecurityDatabase.Find(_others, _others.Columns[1].ColumnName, name);
            return row == null ? null : (string)row[0];
        }

        public bool AssociationExistsById(string id)
        {
            return _ids.Contains(id);
        }

        public bool AssociationExistsByName(string name)
        {
            return _ids.Contains(IdOf(name));
        }

        public void AddAssociationById(string id)
        {
            _changed |= _ids.Add(id);
        }

        public void AddAssociationByName(string name)
        {
            AddAssociationById(IdOf(name) ?? throw new ArgumentException("Not in the security database: " + name));
        }

        public void RemoveAssociationByName(string name)
        {
            _changed |= _ids.Remove(IdOf(name));
        }

        /// <summary>The linked rows, as a copy.</summary>
        public DataTable Rows()
        {
            return SecurityDatabase.Select(_others, row => _ids.Contains((string)row[0]));
        }

        public void Apply()
        {
            if (_changed)
            {
                SecurityDatabase.DeleteRows(_links, _ownerColumn, _ownerId);
                foreach (string id in _ids)
                {
                    DataRow row = _links.NewRow();
                    row[_ownerColumn] = _ownerId;
                    row[OtherColumn] = id;
                    _links.Rows.Add(row);
                }
                _changed = false;
            }
        }
    }
}
