using System;
using System.Collections.Specialized;
using System.Data;

using Sage.Business.AOF;
using Sage.Business.Security;

namespace Sage.ActivitySecurity.MINOVIO
{
  /// <summary>
  /// This class computes the availability of a set of activities categorized by application.
  /// </summary>
  public class ActivityAvailability
  {
    #region Private Enumerations
    /// <summary>
    /// The set of application abbreviations this MINOVIO is responsible for computing
    /// availability for.  Increase the size of this collection to add more applications.
    /// </summary>
    static private StringCollection SecurableApplicationAbbreviations
    {
      get
      {
        StringCollection abbreviations = new StringCollection();

        abbreviations.Add( "AB" );
        abbreviations.Add( "AP" );
        abbreviations.Add( "AR" );
        abbreviations.Add( "BL" );
        abbreviations.Add( "CM" );
        abbreviations.Add( "CN" );
        abbreviations.Add( "EQ" );
        abbreviations.Add( "FS" );
        abbreviations.Add( "GL" );
        abbreviations.Add( "IA" );
        abbreviations.Add( "ID" );
        abbreviations.Add( "JC" );
        abbreviations.Add( "PJ" );
        abbreviations.Add( "PM" );
        abbreviations.Add( "PR" );
        abbreviations.Add( "RT" );
        abbreviations.Add( "SM" );
        abbreviations.Add( "TC" );
        abbreviations.Add( "TR" );

        return abbreviations;
      }
    }

    /// <summary>
    /// The list of application names we need to compute availability for.
    /// These correspond, in order, with the application abbreviations defined in the StringCollection enumerated above.
    /// Thus, if the abbreviation is CM, this will be Cash Management.
    /// </summary>
    static private StringCollection SecurableApplications
    {
      get
      {
        StringCollection applications = new StringCollection();

        applications.Add( "Address Book" );
        applications.Add( "Accounts Payable" );
        applications.Add( "Accounts Receivable" );
        applications.Add( "Billing" );
        applications.Add( "Cash Management" );
        applications.Add( "Contracts" );
        applications.Add( "Equipment Cost" );
        applications.Add( "Fin Stmt Designer" );
        applications.Add( "General Ledger" );
        applications.Add( "Info. Assistant" );
        applications.Add( "Inquiry Designer" );
        applications.Add( "Job Cost" );
        applications.Add( "Project Management" );
        applications.Add( "Property Management" );
        applications.Add( "Payroll" );
        applications.Add( "Remote Time Entry" );
        applications.Add( "Service Management" );
        applications.Add( "Timberline Convert" );
        applications.Add( "Report Designer" );

        return applications;
      }
    }

    #endregion

    /// <summary>
    /// This function assumes the given collections are sorted alphabetically.
    /// </summary>
    public static void EnableDisableActiveApplications(StringCollection scActiveAppAbbr, StringCollection scActiveAppNames )
    {
      // Every category name built below goes into exactly one of these two lists, so one batch
      // call can both show and hide.
      StringCollection scActivityCategoriesToShow = new StringCollection();
      StringCollection scActivityCategoriesToHide = new StringCollection();
      string sActivityCategoryName = "";

      //
      // First show or hide all the category activities.
      //
      foreach( string sAppName in SecurableApplications )
      {
        // For example, "Payroll" becomes "Payroll Application".
        sActivityCategoryName = sAppName + " Application";
        // StringCollection.Contains is an exact, case-sensitive match, so a name that differs in
        // case or spacing is treated as inactive and hidden.
        if ( scActiveAppNames.Contains ( sAppName ) )
          scActivityCategoriesToShow.Add( sActivityCategoryName );
        else
          scActivityCategoriesToHide.Add( sActivityCategoryName );
      }

      //
      // First get all the activity categories.
      // We will enumerate them in sorted order.
      //
      IEntityService ies = EntityServiceFactory.Create(Sage.Business.AOF.SessionFactoryLoader.GetSession());
      // The category table is read once here and reused for every ODBC lookup in the loop below.
      DataTable dtActivityCategories = Sage.Business.Security.ActivityCategoryClass.GetActivityCategories( ies );

      //
      // Iterate through the set of securable applications.  For each OSS
      // - If OSS is active, add the Reports, Inquiries, and ODBC categories (Read and Write) associated with that application abbr
      // - Not active?  Subtract those categories.
      //
      bool bIsActiveApp;
      ActivityCategoryClass activity;
      DataRow[] rows;
      foreach ( string sAppAbbreviation in SecurableApplicationAbbreviations )
      {
        // Abbreviations are checked against scActiveAppAbbr separately from the names check above,
        // so the two input collections must agree or an application can be shown while its
        // Reports, Inquiries and ODBC categories are hidden.
        bIsActiveApp = scActiveAppAbbr.Contains( sAppAbbreviation );

        // Reports Category
        sActivityCategoryName = sAppAbbreviation + " Reports";
        // For example, "GL" gives "GL Reports".
        if ( bIsActiveApp )
          scActivityCategoriesToShow.Add( sActivityCategoryName );
        else
          scActivityCategoriesToHide.Add( sActivityCategoryName );

        // Inquiries Category
        sActivityCategoryName = sAppAbbreviation + " Inquiries";
        if ( bIsActiveApp )
          scActivityCategoriesToShow.Add( sActivityCategoryName );
        else
          scActivityCategoriesToHide.Add( sActivityCategoryName );

        // One instance is reused for every ODBC row; its name is read right after each LoadValues,
        // before the next row is loaded.
        activity = new ActivityCategoryClass();

        // ODBC
        rows = RetrieveODBCDataRows( dtActivityCategories, "Read", sAppAbbreviation );
        // When no row matches, nothing is added for this application, so no ODBC categories are
        // shown or hidden for it.
        foreach ( DataRow dr in rows )
        {
          activity.LoadValues( dr );
          if ( bIsActiveApp )
            scActivityCategoriesToShow.Add( activity.ActivityCategoryName );
          else
            scActivityCategoriesToHide.Add( activity.ActivityCategoryName );
        }

        rows = RetrieveODBCDataRows( dtActivityCategories, "Write", sAppAbbreviation );
        foreach ( DataRow dr in rows )
        {
          activity.LoadValues( dr );
          if ( bIsActiveApp )
            scActivityCategoriesToShow.Add( activity.ActivityCategoryName );
          else
            scActivityCategoriesToHide.Add( activity.ActivityCategoryName );
        }
      }

      //
      // Update the activity categories now
      //
      ActivityCategoryServices acServices = new ActivityCategoryServices();
      acServices.EntityService = ies;
      // This runs once, after both lists are complete, so all show/hide changes go through a
      // single batch call.
      acServices.BatchShowHideActivityCategories( scActivityCategoriesToShow, scActivityCategoriesToHide );
    }

    /// <summary>
    /// Retrieve ODBC rows whose name starts with 'ODBC [sReadOrWrite] - [sAppAbbr]'
    /// </summary>
    /// <param name="dtActivityCategories"></param>
    /// <param name="sReadOrWrite"></param>
    /// <param name="sAppAbbr"></param>
    /// <returns></returns>
    static private DataRow[] RetrieveODBCDataRows( DataTable dtActivityCategories, string sReadOrWrite, string sAppAbbr )
    {
      // For "Read" and "GL" the filter is "<name column> LIKE 'ODBC Read - GL%'", which is a
      // prefix match on the category name.
      return dtActivityCategories.Select( ActivityCategoryClass.ActivityCategoryNameColumn +
                                          " LIKE \'ODBC " + sReadOrWrite + " - " + sAppAbbr + "%\'" );
    }
  }
}
