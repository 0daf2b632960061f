/*
 * Keeps the RemotingProxy from the constructor for derived apps to query through; TABLE_NAME and
 * PK_NAME stay unset here.
 */
using ApServerProvider;
namespace Com.Garravik.MES.App
{
    public class BaseApp
    {
        protected RemotingProxy _remotingProxy;
        protected string TABLE_NAME;
        protected string PK_NAME;

        public BaseApp(RemotingProxy remotingProxy)
        {
            _remotingProxy = remotingProxy;
        }
    }
}
