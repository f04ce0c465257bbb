/*
 * Checks that RetrieveSession returns the session held in the global working set when there is
 * one, and otherwise a new session from SessionFactoryLoader on the same database setting.
 */
using Sage.AOF;
using Sage.Business.AOF;
using Xunit;

namespace Sage.MINOVIO.Security.Upgrade.Tests
{
    public class SessionHelperTests
    {
        [Fact]
        public void RetrieveSession_GivesTheHostsSessionElseOneFromTheFactory()
        {
            // Only the constructor's side effects are needed, namely the database setting and a
            // session in the working set.
            new TestDatabase();
            ISession hosted = SessionFactoryLoader.GetSession();
            new WorkingSet().SetValue(Constants.Session, hosted, WorkingSetScope.Global);
            Assert.Same(hosted, SessionHelper.RetrieveSession());

            // The key is set to null rather than removed, so the case covered is a key that is
            // present but holds no session.
            new WorkingSet().SetValue(Constants.Session, null, WorkingSetScope.Global);
            ISession created = SessionHelper.RetrieveSession();
            Assert.NotSame(hosted, created);
            Assert.NotNull(created.GetObject("SystemConnection"));
        }
    }
}
