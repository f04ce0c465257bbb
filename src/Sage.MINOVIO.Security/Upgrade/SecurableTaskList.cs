using System.Collections.Generic;
using Sage.ActivitySecurity.MINOVIO;
using Sage.Business.Security;
using Sage.Business.AOF;

namespace Sage.MINOVIO.Security.Upgrade
{
  /// <summary>
  /// This class represents a strongly-typed collection of SecurableTasks
  /// </summary>
  public sealed class SecurableTaskList
  {
    /// <summary>
    /// Created once and never replaced, so GetList always returns this same live list, and
    /// additions through it count toward NumberOfTasks.
    /// </summary>
    List<SecurableTask> _securableTaskList = new List<SecurableTask>();

    public int NumberOfTasks
    {
      get { return GetList().Count; }
    }

    public void AddTask( SecurableTask task )
    {
      GetList().Add( task );
    }

    /// <summary>
    /// Tasks are secured in the order they were added. If any SecureIt throws, the left/right
    /// recompute below does not run.
    /// </summary>
    public void SecureTasks()
    {
      foreach ( SecurableTask st in GetList() )
      {
        st.SecureIt();
      }

      // Recompute our leftright numbers to recalculate the application left right numbers.
      RecomputeApplicationLeftRightNums();
    }

    public List<SecurableTask> GetList()
    {
      return _securableTaskList;
    }

    //---------------------------------------------------------------------
    /// <summary>
    /// Recompute the application left/right set numbers of the activity categories.
    /// </summary>
    public void RecomputeApplicationLeftRightNums()
    {
      IEntityService ies = EntityServiceFactory.Create( SessionHelper.RetrieveSession() );
      ActivityCategoryServices acServices = new ActivityCategoryServices();
      acServices.EntityService = ies;

      // The recompute uses the entity service directly. It runs once after all tasks, not once per
      // task.
      Sage.Business.Security.ActivityCategoryClass.RecomputeApplicationLeftRightSetNumbers( ies );
    }
  }
}
