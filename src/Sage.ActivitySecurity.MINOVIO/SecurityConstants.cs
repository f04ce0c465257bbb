/*
 * Supplies fixed role, activity and category names as read-only static properties, so callers
 * match and assign security entries by these exact strings.
 */
namespace Sage.ActivitySecurity.MINOVIO
{
    public static class SecurityConstants
    {
        #region Roles
        public static string SecurityAdministratorRole
        {
            get { return "Security Administrator"; }
        }

        /// <summary>
        /// Every newly created activity gets this role, and clearing role relations on an existing
        /// activity keeps it, so a changed value must still match the stored role name.
        /// </summary>
        public static string ApplicationAdministratorRole
        {
            get { return "Application Administrator"; }
        }
        #endregion

        #region Activities
        public static string CompanyActivity
        {
            get { return "Company"; }
        }

        public static string AddAndRemoveCompanyActivity
        {
            get { return "Add and Remove Companies"; }
        }
        #endregion

        #region Categories
        public static string TaskActivityCategory
        {
            get { return "Tasks"; }
        }

        public static string DataActivityCategory
        {
            get { return "Data"; }
        }

        public static string ODBCAccessActivityCategory
        {
            get { return "ODBC Access"; }
        }
        #endregion

        public static string EditFileSecurityActivity
        {
            get { return "Edit File Security"; }
        }
    }
}
