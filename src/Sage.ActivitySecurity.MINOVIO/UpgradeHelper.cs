using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Sage.ActivitySecurity.MINOVIO;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.MINOVIO.Security.Upgrade;

namespace Sage.ActivitySecurity.MINOVIO
{
    /// <summary>
    /// COM contract for the upgrade helper. Callers bind to DispId 1, so keep the ids and the
    /// signature stable.
    /// </summary>
    [Guid("F6000026-8FF5-44da-88D9-2374E6061DC9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [AutomationProxy(true)]
    [ComVisible(true)]
    public interface IUpgradeHelper
    {
        /// <summary>
        /// Creates a security activity for an SD Data File. This does the following operations:
        /// 1) if the SD Data File does not have a security activity
        ///    a) create an activity if one doesn't already exist
        ///    b) create/set category based activity to reside within
        /// 2) assigns a given role to the activity
        /// 3) assigns the Application Administrator role to the activity
        /// </summary>
        /// <param name="securityId">The activity name that matches the SD Data File's security ID.</param>
        /// <param name="fullFilePath">The full file path to an SD Data File.</param>
        /// <param name="companyName">The company that owns an SD Data File.</param>
        /// <param name="roleName">The name of a valid role that will be added to the activity.</param>
        /// <param name="escalatePrivs">During the activity creation is done, priveledge escalation occurs for any internal server tasks.</param>
        /// <returns>the activity name created</returns>
        [DispId(1)]
        string CreateActivity(string securityId, string fullFilePath, string companyName, string roleName, bool escalatePrivs);
    }

    [ProgId("Sage.MINOVIO.Security.UpgradeHelper.v1")]
    [Guid("06F7BD05-5EAD-4661-BB39-1D3520C467AD")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class UpgradeHelper : IUpgradeHelper
    {
        private const string _escelationLicense = "4DBAF3C0-E5B8-4465-AC2D-14324AA99AB8";
        /// <summary>
        /// Names built for legacy data files are cut to this many characters before the uniqueness
        /// suffix is applied.
        /// </summary>
        private const int _legacyMaxSecurityIdLength = 20;
        public static int LegacyMaxSecurityIdLength { get { return _legacyMaxSecurityIdLength; } }

        /// <summary>
        /// Creates a security activity for an SD Data File. This does the following operations:
        /// 1) if the SD Data File does not have a security activity
        ///    a) create an activity if one doesn't already exist
        ///    b) create/set category based activity to reside within
        /// 2) assigns a given role to the activity
        /// 3) assigns the Application Administrator role to the activity
        /// </summary>
        /// <param name="securityId">The activity name that matches the SD Data File's security ID.</param>
        /// <param name="fullFilePath">The full file path to an SD Data File.</param>
        /// <param name="companyName">The company that owns an SD Data File.</param>
        /// <param name="roleName">The name of a valid role that will be added to the activity.</param>
        /// <param name="escalatePrivs">During the activity creation is done, priveledge escalation occurs for any internal server tasks.</param>
        /// <returns>the activity name created</returns>
        public string CreateActivity(string securityId, string fullFilePath, string companyName, string roleName, bool escalatePrivs)
        {
            // Null when securityId is null or empty or names no activity. Either way a new
            // activity is built from the file and company.
            ActivityServices activityServices = GetSecurityActivity(securityId);
            if (activityServices == null)
            {
                // setup the activity with defaults
                string activityName = GetActivityNameForLegacyDataFile(fullFilePath, companyName);
                string activityDescription = GetActivityDescriptionForLegacyDataFile(fullFilePath, companyName);
                activityServices = CreateNewSecurityActivity(activityName, activityDescription);
            }
            else
            {
                // An existing activity keeps only Application Administrator from its old roles, so
                // after the save it holds that role plus roleName.
                ClearRoleRelations(activityServices);
            }

            if (activityServices != null)
            {
                AddRoleRelation(activityServices, roleName);

                if (escalatePrivs)
                {
                    // The license is taken before the try, so if taking it throws, the finally
                    // never tries to expire it.
                    SecurityServices.InvokePrivilegeEscalationLicense(_escelationLicense);
                }
                try
                {
                    activityServices.SaveActivity();
                }
                finally
                {
                    // Expired even when SaveActivity throws, so escalation never outlives this
                    // call.
                    if (escalatePrivs)
                    {
                        SecurityServices.ExpirePrivilegeEscalationLicense(_escelationLicense);
                    }
                }
                // This may differ from securityId, because a new activity gets a name from the
                // file, the company and a counter.
                return activityServices.CachedActivity.ActivityName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns null when the name is null or empty or when no activity has it. Otherwise the
        /// returned services hold that activity in CachedActivity.
        /// </summary>
        public static ActivityServices GetSecurityActivity(string securityActivityName)
        {
            ActivityServices activityServices = new ActivityServices();
            activityServices.SessionInfo = SessionHelper.RetrieveSession();
            if (!string.IsNullOrEmpty(securityActivityName))
            {
                activityServices.GetActivityByName(securityActivityName);
                if (activityServices.CachedActivity != null)
                {
                    return activityServices;
                }
            }
            return null;
        }

        static string GetActivityNameForLegacyDataFile(string fullFilePath, string companyName)
        {
            // A null path gives a null file name, which StringBuilder treats as empty.
            StringBuilder activityName = new StringBuilder(Path.GetFileName(fullFilePath));
            activityName.Append(companyName);
            if (activityName.Length > _legacyMaxSecurityIdLength)
            {
                // Keeps the first 19 characters plus the last one. For example "LEDGER.DAT" +
                // "NorthwindTraders" is 26 characters; Remove(19, 6) leaves 20, ending in the
                // final "s".
                activityName.Remove(_legacyMaxSecurityIdLength - 1, activityName.Length - _legacyMaxSecurityIdLength);
            }
            return GetUniqueActivityName(activityName.ToString());
        }

        static string GetActivityDescriptionForLegacyDataFile(string fullFilePath, string companyName)
        {
            return string.Format(MINOVIO.Properties.Resources.ActivityDescription,
                Path.GetFileName(fullFilePath),
                companyName);
        }

        /// <summary>
        /// The name keeps its length, so a name capped at 20 stays at 20.
        /// </summary>
        static string GetUniqueActivityName(string activityName)
        {
            string actName = activityName;
            int count = 0;
            ActivityServices activity = new ActivityServices();
            activity.SessionInfo = SessionHelper.RetrieveSession();
            activity.GetActivityByName(actName);

            // ensure uniqueness by appending a counter until we find one that matches
            while (activity.CachedActivity != null && count <= 10000)
            {
                // Each try rewrites the previous try, not the original name. For example "ABCDE"
                // becomes "ABC1D", then "ABC21". The counter goes just before the last character.
                // A name shorter than the counter's digits makes Remove throw.
                count++;
                string sCount = count.ToString(CultureInfo.InvariantCulture);
                actName = actName.Remove(actName.Length - sCount.Length, sCount.Length);
                actName = actName.Insert(actName.Length - 1, sCount);
                activity.GetActivityByName(actName);
            }

            // After 10001 tries the loop stops and returns the last name tried, whether or not it
            // is taken.
            return actName;
        }

        static ActivityServices CreateNewSecurityActivity(string activityName, string activityDescription)
        {
            ActivityServices activityServices = new ActivityServices();
            activityServices.SessionInfo = SessionHelper.RetrieveSession();
            activityServices.GetActivityByName(activityName);
            // If the name already exists, that activity is returned as is, without the new
            // description or the administrator role.
            if (activityServices.CachedActivity == null)
            {
                activityServices.NewActivity();
                // set some defaults we need
                activityServices.CachedActivity.ActivityName = activityName;
                activityServices.CachedActivity.Description = activityDescription;
                // A new activity always gets Application Administrator, which is step 3 of
                // CreateActivity.
                AddRoleRelation(activityServices, SecurityConstants.ApplicationAdministratorRole);
            }
            return activityServices;
        }

        static void ClearRoleRelations(ActivityServices activityServices)
        {
            DataTable securityActivityRoles = activityServices.CachedActivityRoles;
            IRelationsServices relations = activityServices.ActivityRolesRelations;
            foreach (DataRow dataRow in securityActivityRoles.Rows)
            {
                // Rows are read from CachedActivityRoles while only the relation set changes, so
                // the loop does not alter the table it walks.
                string roleName = dataRow[RoleClass.RoleIdentifierName].ToString();
                if (roleName != SecurityConstants.ApplicationAdministratorRole)
                {
                    relations.RemoveAssociationByName(roleName);
                }
            }
        }

        static void AddRoleRelation(ActivityServices activityServices, string roleName)
        {
            // A null or empty role is ignored, and a role already linked is not added twice.
            if (!string.IsNullOrEmpty(roleName))
            {
                IRelationsServices roleRelations = activityServices.ActivityRolesRelations;
                if (!roleRelations.AssociationExistsByName(roleName))
                {
                    roleRelations.AddAssociationByName(roleName);
                }
            }
        }
    }
}
