/*
 * Applies one security upgrade step to the activity security store, chosen by UpgradeTaskId after
 * a caller fills in the public properties. All work goes through three service objects that share
 * one entity service. Each service keeps a cached record that later steps read and save, so the
 * private steps depend on running in SecureIt's order. Creating a task looks up the Application
 * Administrator role, finds or creates the activity and the activity category, then links the role
 * and the activity to them, and it can copy the parent category's grants to other roles. Progress
 * and failures are reported through the ProgressUpdate and FailureOccurred events.
 */
using System;
using System.Data;
using Sage.Business.Security;
using Sage.Business.AOF;
using Sage.ActivitySecurity.MINOVIO;
using Sage.ActivitySecurity.MINOVIO.Properties;

namespace Sage.MINOVIO.Security.Upgrade
{
  public class SecurableTask
  {
    static private string _AppAdminDescription = "Application Administrator";
    /// <summary>
    /// Matches the seven ProgressUpdate events raised on the CreateNewActivity path; every other
    /// task kind raises only one.
    /// </summary>
    static int          _NumSteps = 7;

    // Task identifier
    public enum UpgradeTaskIdentifier
    {
      /// <summary>
      /// Runs the full seven-step create path in SecureIt; every other value runs a single method.
      /// </summary>
      CreateNewActivity = 0,
      UpdateActivityCategoryTrackedToFalse = 1,
      RemoveSecuredTask = 2,      // removes the task if it's no longer needed by a Sage application (e.g. if its role is no longer used)
      /// <summary>
      /// Dispatches to the virtual UpdateLogTypeFilter, whose base body is empty, so only a
      /// subclass gives this value an effect.
      /// </summary>
      UpdateLogTypeFilter = 3,
      RenameSecuredTask = 4,
      /// <summary>
      /// Deletes only the category named by NewActivityCategoryName and leaves the activity in
      /// place, unlike RemoveSecuredTask.
      /// </summary>
      RemoveActivityCategory = 5,
    }

    private IEntityService      _ies;
    private RoleServices        _rServices;
    private ActivityServices    _saServices;
    private ActivityCategoryServices _acServices;

    /// <summary>
    /// Filled by RetrieveAppAdminRole and read by both role-relation steps, so it only holds a
    /// value after that step has run.
    /// </summary>
    private string              _AppAdminRoleID;

    private string              _AppAbbr = null;
    private string              _NewTaskID;
    private string              _NewActName;
    private string              _NewActDisplayName;
    private string              _NewActDescription;
    private string              _NewActID;
    private string              _AppActCatName;
    private string              _NewActCatName;
    private string              _NewActCatDisplayName;
    private string              _NewActCatDescription;
    private short               _NewActCatRelativeOrdering;
    private string              _ParentActivityCategoryName;
    private string              _NewActCatID;
    /// <summary>
    /// UpdateSecurityActivityCategory can turn this off when the category already exists, which
    /// stops UpdateCategoryRoleRelation from copying the parent's grants to other roles.
    /// </summary>
    private bool                _DefaultCheckStateToParentalValue;

    // This event is used to inform listening classes of interesting information to be
    // written to the log.
    public event EventHandler<UpdateProgressEventArgs> ProgressUpdate;

    // This event tells us when a failure has occurred in our Securable Task.  Don't assume that we didn't already add
    // an item to the ProgressUpdate log when you receive this notification.  There may be clean up and other display items
    // to present.
    public event EventHandler<EventArgs> FailureOccurred;

    static private string AppAdminDescription { get { return _AppAdminDescription; } }

    private string AppAdminRoleID
    {
      get { return _AppAdminRoleID; }
      set { _AppAdminRoleID = value; }
    }

    private string NewActivityAlternateActivityId
    {
      // Joins abbreviation and task ID with no separator, e.g. "JC" and "12" give "JC12"; it is
      // stored only on newly created activities.
      get { return string.Format( "{0}{1}", ApplicationAbbreviation, NewTaskID ); }
    }

    private string NewActivityID
    {
      get { return _NewActID; }
      set { _NewActID = value; }
    }

    private string NewActivityCategoryID
    {
      get { return _NewActCatID; }
      set { _NewActCatID = value; }
    }

    public UpgradeTaskIdentifier UpgradeTaskId { get; set; }
    public string NewTaskID { get { return _NewTaskID; } set { _NewTaskID = value; } }
    public string ApplicationAbbreviation { get { return _AppAbbr; } set { _AppAbbr = value; } }
    public string NewActivityName { get { return _NewActName; } set { _NewActName = value; } }
    public string NewActivityDisplayName { get { return _NewActDisplayName; } set { _NewActDisplayName = value; } }
    public string NewActivityDescription { get { return _NewActDescription; } set { _NewActDescription = value; } }
    public string NewActivityCategoryName { get { return _NewActCatName; } set { _NewActCatName = value; } }
    public string ApplicationActivityCategoryName { get { return _AppActCatName; } set { _AppActCatName = value; } }
    public string NewActivityCategoryDisplayName { get { return _NewActCatDisplayName; } set { _NewActCatDisplayName = value; } }
    public string NewActivityCategoryDescription { get { return _NewActCatDescription; } set { _NewActCatDescription = value; } }
    public short NewActivityCategoryRelativeOrdering { get { return _NewActCatRelativeOrdering; } set { _NewActCatRelativeOrdering = value; } }
    public string ParentActivityCategoryName { get { return _ParentActivityCategoryName; } set { _ParentActivityCategoryName = value; } }
    public bool DefaultCheckStateToParentalValue { get { return _DefaultCheckStateToParentalValue; } set { _DefaultCheckStateToParentalValue = value; } }

    static public int NumberOfSteps { get { return _NumSteps; } }

    //---------------------------------------------------------------------------
    /// <summary>
    /// Create a new securable task object
    /// </summary>
    public SecurableTask()
    {
      // All three services share this one entity service, so every step works through the same
      // session.
      _ies = Sage.Business.AOF.EntityServiceFactory.Create( SessionHelper.RetrieveSession() );
      _rServices = new RoleServices();
      _rServices.EntityService = _ies;
      _saServices = new ActivityServices();
      _saServices.EntityService = _ies;
      _acServices = new ActivityCategoryServices();
      _acServices.EntityService = _ies;
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// This method creates a new securable task by executing the steps needed
    /// to create a new task, role, and activity category.
    /// </summary>
    public void SecureIt()
    {
      try
      {
        // Each handled case raises at least one progress event; an enum value with no case here
        // does no work and raises no event.
        switch ( UpgradeTaskId )
        {
          case UpgradeTaskIdentifier.UpdateActivityCategoryTrackedToFalse:
            UpdateActivityCategoryTrackedToFalse();
            FireProgressUpdateEvent();
            break;
          case UpgradeTaskIdentifier.RemoveSecuredTask:
            RemoveSecuredTask();
            FireProgressUpdateEvent();
            break;
          case UpgradeTaskIdentifier.RemoveActivityCategory:
            RemoveActivityCategory();
            FireProgressUpdateEvent();
            break;
          case UpgradeTaskIdentifier.UpdateLogTypeFilter:
            UpdateLogTypeFilter();
            FireProgressUpdateEvent();
            break;
          case UpgradeTaskIdentifier.RenameSecuredTask:
            RenameSecuredTask();
            FireProgressUpdateEvent();
            break;
          case UpgradeTaskIdentifier.CreateNewActivity:
            // The first event fires before any work, so the seven events mark the start and then
            // each finished step.
            FireProgressUpdateEvent();
            // RetrieveAppAdminRole must come first because both role-relation steps read
            // AppAdminRoleID, and each Update step leaves the cached activity or category that the
            // following step saves.
            RetrieveAppAdminRole();
            FireProgressUpdateEvent();
            UpdateSecurityActivity();
            FireProgressUpdateEvent();
            UpdateActivityRoleRelation();
            FireProgressUpdateEvent();
            UpdateSecurityActivityCategory();
            FireProgressUpdateEvent();
            UpdateCategoryActivityRelation();
            FireProgressUpdateEvent();
            UpdateCategoryRoleRelation();
            FireProgressUpdateEvent();
            break;
        }
      }
      catch
      {
        // Any exception from any step lands here and is not rethrown; saves already made by
        // earlier steps are not undone by this method.
        if ( FailureOccurred != null )
          FailureOccurred( this, new EventArgs() );

        // The message is the same whatever task kind failed, and the exception details are not
        // written.
        Sage.Logging.Log.CreateEntry( "Upgrading security to 14.1.0 failed", Sage.Logging.LogType.FILE, Sage.Logging.LogSeverity.ERROR );
      }
    }

    //---------------------------------------------------------------------
    private void RemoveActivityCategory()
    {
      // ActivityCategoryExists leaves the matched category cached in _acServices, and that is the
      // record DeleteActivityCategory removes; with no match nothing is deleted.
      if ( ActivityCategoryExists() )
        _acServices.DeleteActivityCategory();
    }

    //---------------------------------------------------------------------
    private void RemoveSecuredTask()
    {
      // The category goes first, then the activity found by name in the same cached way; each
      // delete is skipped when its record isn't found.
      RemoveActivityCategory();

      if ( ActivityExists() )
        _saServices.DeleteActivity();
    }

    //-------------------------------------------------------------------
    /// <summary>
    /// This function needs to be overriden by actual upgrade projects that
    /// implement UpdateLogTypeFilter.  The purpose of this function is to
    /// update an upgrade task that already exists.
    /// </summary>
    protected virtual void UpdateLogTypeFilter()
    {
    }

    //---------------------------------------------------------------------
    private void UpdateActivityCategoryTrackedToFalse()
    {
      // The name check afterwards guards against a lookup that yields no category or a different
      // one; only Tracked changes.
      _acServices.GetActivityCategory( ActivityCategoryClass.GetIdFromName( _acServices.EntityService, NewActivityCategoryName ) );

      if ( _acServices.CachedActivityCategory != null &&
           _acServices.CachedActivityCategory.ActivityCategoryName.Equals( NewActivityCategoryName ) )
      {
        _acServices.CachedActivityCategory.Tracked = false;
        _acServices.SaveActivityCategory();
      }
    }

    //---------------------------------------------------------------------
    /// <summary>
    /// We need to rename a secured task and the corresponding Activity Category.
    /// The Activity Category we're renaming depends on the TaskID.
    /// First determine if we have a matching Activity Category; if so then rename it.
    /// Next, see if the TaskID matches an Activity; if so then rename it.
    /// </summary>
    private void RenameSecuredTask()
    {
      // An empty category name skips the category rename and moves straight to the activity.
      if ( !String.IsNullOrEmpty(NewActivityCategoryName) )
      {
        _acServices.GetActivityCategory( ActivityCategoryClass.GetIdFromName( _acServices.EntityService, NewActivityCategoryName ) );

        if ( _acServices.CachedActivityCategory != null &&
             _acServices.CachedActivityCategory.ActivityCategoryName.Equals( NewActivityCategoryName ) )
        {
          _acServices.CachedActivityCategory.DisplayName = NewActivityCategoryDisplayName;
          _acServices.CachedActivityCategory.Description = NewActivityCategoryDescription;
          _acServices.SaveActivityCategory();
        }
      }

      // TryParse leaves 0 for a missing, non-numeric or out-of-range ID, e.g. "abc" or "0", and
      // that skips the activity rename; a positive value means the later Convert.ToInt16 cannot
      // throw.
      short iTaskToSecure = 0;
      short.TryParse( NewTaskID, out iTaskToSecure );
      if ( iTaskToSecure > 0 && !string.IsNullOrEmpty( ApplicationAbbreviation ) )
      {
        _saServices.GetActivityByTask( Convert.ToInt16( NewTaskID ), ApplicationAbbreviation );

        // Only an activity whose name equals NewActivityName is renamed, and only its DisplayName
        // changes.
        if ( _saServices.CachedActivity != null &&
             _saServices.CachedActivity.ActivityName.Equals( NewActivityName ) )
        {
          _saServices.CachedActivity.DisplayName = NewActivityDisplayName;
          _saServices.SaveActivity();
        }
      }
    }

    //-------------------------------------------------------------------
    private void FireProgressUpdateEvent()
    {
      // Every event carries the same "Updating Tasks" text, so listeners can count steps but not
      // tell them apart.
      if ( ProgressUpdate != null )
        ProgressUpdate( this, new UpdateProgressEventArgs( "Updating Tasks" ) );
    }

    //---------------------------------------------------------------------------
    void RetrieveAppAdminRole()
    {
      // Looks up the role by its fixed description and keeps only its ID for the later relation
      // steps.
      _rServices.GetRoleByName( AppAdminDescription );
      AppAdminRoleID = _rServices.CachedRole.SecurityRoleId;
    }

    //---------------------------------------------------------------------------
    void UpdateSecurityActivity()
    {
      // Convert.ToInt16 throws on a non-numeric or out-of-range NewTaskID, which SecureIt's catch
      // turns into a failure event. An activity found by task is reused only when its name also
      // matches; otherwise a new one is created.
      _saServices.GetActivityByTask( Convert.ToInt16( NewTaskID ), ApplicationAbbreviation );

      if ( _saServices.CachedActivity != null &&
           _saServices.CachedActivity.ActivityName.Equals( NewActivityName ) )
      {
        NewActivityID = _saServices.CachedActivity.ActivityId;
      }
      else
        CreateNewSecurityActivity();
    }

    //---------------------------------------------------------------------------
    void CreateNewSecurityActivity()
    {
      // NewActivity replaces the cached activity with a blank one; its ID is copied after
      // SaveActivity so that later steps link the saved record.
      _saServices.NewActivity();
      _saServices.CachedActivity.ActivityName = NewActivityName;
      _saServices.CachedActivity.DisplayName = NewActivityDisplayName;
      _saServices.CachedActivity.Disabled = false;
      _saServices.CachedActivity.Description = NewActivityDescription;
      _saServices.CachedActivity.AlternateActivityId = NewActivityAlternateActivityId;
      _saServices.SaveActivity();

      NewActivityID = _saServices.CachedActivity.ActivityId;
    }

    //---------------------------------------------------------------------------
    /// <summary>
    /// This function creates a new SecurityActivityRolesRelation item
    /// and sets its ActivityID and RoleID properties. It then saves the
    /// SecurityActivity object, incidentally saving the SecurityRolesRelation
    /// property as well.
    /// </summary>
    void UpdateActivityRoleRelation()
    {
      // Works on whichever activity UpdateSecurityActivity left cached, so it must run after that
      // step; the check keeps a second run from adding a duplicate admin link.
      if ( !_saServices.ActivityRolesRelations.AssociationExistsById( AppAdminRoleID ) )
      {
        _saServices.ActivityRolesRelations.AddAssociationById( AppAdminRoleID );
        _saServices.SaveActivity();
      }
    }

    //---------------------------------------------------------------------------
    void UpdateSecurityActivityCategory()
    {
      //
      // If the activity already exists, then just copy its ID.
      //
      if ( ActivityCategoryExists() )
      {
        // ActivityCategoryExists has just cached the matched category, so its ID is taken from
        // there and no ordering is changed.
        NewActivityCategoryID = _acServices.CachedActivityCategory.ActivityCategoryId;

        //
        // If we're defaulting the check state on the new activity to the parental value,
        // then turn off this value and leave the activity category alone.  We'll reset this
        // value when we update our Role.
        //
        if ( DefaultCheckStateToParentalValue )
          DefaultCheckStateToParentalValue = false;
      }
      else
      {
        // Both IDs are looked up by name; the application category ID is passed to the save, and
        // the parent ID becomes the new category's parent.
        string sAppActCatID              = ActivityCategoryClass.GetIdFromName( _acServices.EntityService, ApplicationActivityCategoryName );
        string sParentActivityCategoryID = ActivityCategoryClass.GetIdFromName( _acServices.EntityService, ParentActivityCategoryName );

        DataTable dtCategories = _acServices.GetAllSubCategories( sParentActivityCategoryID );
        string sCategoryName;

        // Makes room at the requested position: each sub-category at or after it moves down by
        // one. E.g. with siblings ordered 1, 2, 3, 4 and a new ordering of 3, the old 3 and 4
        // become 4 and 5, and the new category takes 3.
        foreach ( DataRow dr in dtCategories.Rows )
        {
          sCategoryName = dr[ActivityCategoryClass.ActivityCategoryNameColumn].ToString();
          // Loading each row by ID replaces the cached category, which is why
          // CreateNewSecurityActivityCategory starts a fresh one afterwards.
          _acServices.GetActivityCategory( ActivityCategoryClass.GetIdFromName( _acServices.EntityService, sCategoryName ) );

          // Save out an item if its relative ordering is greater than or equal to our new activity category.
          if ( _acServices.CachedActivityCategory.RelativeOrdering >= NewActivityCategoryRelativeOrdering )
          {
            _acServices.CachedActivityCategory.RelativeOrdering += 1;
            _acServices.SaveActivityCategory();
          }
        }

        CreateNewSecurityActivityCategory( sParentActivityCategoryID, sAppActCatID );
      }
    }

    //---------------------------------------------------------------------------
    bool ActivityCategoryExists()
    {
      bool bRet = false;

      // Besides returning the result, this leaves the looked-up category cached in _acServices,
      // which callers then delete, read or save.
      _acServices.GetActivityCategory( ActivityCategoryClass.GetIdFromName( _acServices.EntityService, NewActivityCategoryName ) );

      if ( _acServices.CachedActivityCategory != null &&
           _acServices.CachedActivityCategory.ActivityCategoryName.Equals( NewActivityCategoryName ) )
        bRet = true;

      return bRet;
    }

    //---------------------------------------------------------------------------
    bool ActivityExists()
    {
      bool bRet = false;

      // Like ActivityCategoryExists, this leaves the found activity cached for RemoveSecuredTask
      // to delete.
      _saServices.GetActivityByName( NewActivityName );
      if ( _saServices.CachedActivity != null &&
           _saServices.CachedActivity.ActivityName.Equals( NewActivityName ) )
      {
        bRet = true;
      }

      return bRet;
    }

    //---------------------------------------------------------------------------
    void CreateNewSecurityActivityCategory(string sParentActivityCategoryID, string sAppActCatID)
    {
      // Categories created here are displayed and tracked; UpdateActivityCategoryTrackedToFalse is
      // the task that can clear Tracked later.
      _acServices.NewActivityCategory();

      _acServices.CachedActivityCategory.ActivityCategoryName = NewActivityCategoryName;
      _acServices.CachedActivityCategory.DisplayName = NewActivityCategoryDisplayName;
      _acServices.CachedActivityCategory.Description = NewActivityCategoryDescription;
      _acServices.CachedActivityCategory.RelativeOrdering = NewActivityCategoryRelativeOrdering;
      _acServices.CachedActivityCategory.ParentActivityCategoryId = sParentActivityCategoryID;
      _acServices.CachedActivityCategory.Displayed = true;
      _acServices.CachedActivityCategory.Tracked = true;

      // The overload taking the application category ID is used only here, for a newly created
      // category.
      _acServices.SaveActivityCategory( sAppActCatID );

      NewActivityCategoryID = _acServices.CachedActivityCategory.ActivityCategoryId;
    }

    //---------------------------------------------------------------------------
    private void UpdateCategoryActivityRelation()
    {
      // Uses the category left cached by UpdateSecurityActivityCategory and the ID from
      // UpdateSecurityActivity, so both must have run; the existence check avoids a duplicate link
      // on a rerun.
      if ( !_acServices.CategoryActivitiesRelations.AssociationExistsById( NewActivityID ) )
      {
        _acServices.CategoryActivitiesRelations.AddAssociationById( NewActivityID );
        _acServices.SaveActivityCategory();
      }
    }

    //---------------------------------------------------------------------------
    private void UpdateCategoryRoleRelation()
    {
      // The admin role is linked to the category whether or not the flag below is set.
      if ( !_acServices.CategoryRolesRelations.AssociationExistsById( AppAdminRoleID ) )
      {
        _acServices.CategoryRolesRelations.AddAssociationById( AppAdminRoleID );
        _acServices.SaveActivityCategory();
      }

      //
      // If the flag's on, get a list of display and non-system roles and set their
      // check state to the set of security activity categories of our parent security activity category.
      //
      if ( DefaultCheckStateToParentalValue )
      {
        // Gives each displayed, non-system role that already holds the parent category the new one
        // as well, so its check state follows its parent.
        DataTable dt = _rServices.GetDisplayedNonSystemRoles();

        // The cache refresh runs only when there is at least one role to update.
        if ( dt.Rows.Count > 0 )
          Sage.Business.Security.SecurityServices.ForceCacheRefresh();

        RoleClass role;
        foreach ( DataRow dr in dt.Rows )
        {
          role = new RoleClass();
          role.LoadValues( dr );
          // The row is loaded into a RoleClass only to get its ID; the role is then reloaded
          // through _rServices so that its relations can be saved.
          _rServices.GetRoleById( role.SecurityRoleId );

          if ( _rServices.RoleActivityCategoriesRelations.AssociationExistsByName( ParentActivityCategoryName ) &&
              !_rServices.RoleActivityCategoriesRelations.AssociationExistsByName( NewActivityCategoryName ) )
          {
            // Roles that lack the parent or already have the new category are left untouched, so
            // running the step twice adds nothing.
            _rServices.RoleActivityCategoriesRelations.AddAssociationByName( NewActivityCategoryName );
            _rServices.SaveRole();
          }
        }
      }
    }
  }
}
