using System.Windows.Forms;

namespace Evvizo.Summit.Installer.CustomForms.Controls
{
    /// <summary>
    /// Rule a validator applies; Custom defers to the Validating event.
    /// </summary>
    public enum ErrorProviderExtended_ValidationRule
    {
        Custom = 1,
        Required = 2,
        RegularExpression = 3
    }
}
