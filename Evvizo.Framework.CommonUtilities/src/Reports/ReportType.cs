using System.Net.Mail;

namespace Evvizo.Framework.CommonUtilities.Reports
{
    /// <summary>
    /// Numeric values are explicit, so keep them stable if persisted.
    /// </summary>
    public enum ReportType
    {
        PDF = 0,
        Excel = 1
    }
}
