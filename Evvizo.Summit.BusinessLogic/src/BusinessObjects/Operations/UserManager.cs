using System;
using System.Security.Principal;

namespace Evvizo.Summit.BusinessLogic.BusinessObjects.Operations
{
    public class UserManager
    {
        /// <summary>
        ///	Indica si el usuario es administrador del sistema.
        /// </summary>
        public static bool IsUserAdministrator()
        {
            bool isAdmin;
            // Any failure while reading the current identity or role counts as not administrator,
            // so the method never throws.
            try
            {
                //get the currently logged in user
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(user);
                // Checks membership in the built-in Administrators group for the current Windows
                // identity.
                isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                isAdmin = false;
            }
            catch (Exception)
            {
                isAdmin = false;
            }
            return isAdmin;
        }
    }
}
