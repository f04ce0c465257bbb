using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.MINOVIO.Security.Upgrade
{
    /// <summary>
    /// This class will be used for session creation
    /// </summary>
    public static class SessionHelper
    {
        /// <summary>
        /// This method will handle the session creation
        /// </summary>
        public static ISession RetrieveSession()
        {
            return RetrieveSession(new WorkingSet());
        }

        /// <summary>
        /// This method will handle the session creation
        /// </summary>
        /// <param name="ws"></param>
        public static ISession RetrieveSession(WorkingSet ws)
        {
            ISession session = null;
            // A shared global session is reused only if it carries "SystemConnection". Otherwise
            // SessionFactoryLoader supplies a new session.
            if (ws.Contains(Constants.Session, WorkingSetScope.Global))
            {
                session = ws.GetValue(Constants.Session, WorkingSetScope.Global) as ISession;
            }

            if (session != null && session.GetObject("SystemConnection") != null)
            {
                return session;
            }
            else
            {
                return SessionFactoryLoader.GetSession();
            }
        }
    }
}
