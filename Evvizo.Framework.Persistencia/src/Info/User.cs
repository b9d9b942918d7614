namespace Evvizo.Framework.Persistencia.Info
{
    /// <summary>
    /// Who is working: each value comes from the handler attached to its event (Env.Create
    /// attaches them); with no handler the value is null.
    /// </summary>
    public class User
    {
        public delegate string GetUserInfo();

        public static event GetUserInfo EvGetUserData;
        public static event GetUserInfo EvGetUserMachineName;
        public static event GetUserInfo EvGetUserSessionName;

        public static string GetUserData()
        {
            return Ask(EvGetUserData);
        }

        public static string GetUserMachineName()
        {
            return Ask(EvGetUserMachineName);
        }

        public static string GetUserSessionName()
        {
            return Ask(EvGetUserSessionName);
        }

        private static string Ask(GetUserInfo handler)
        {
            return handler == null ? null : handler();
        }
    }
}
