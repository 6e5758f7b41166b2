/*
 * Writes each given message to the Windows event log under a fixed source name,
 * YZApplicationService.
 */
using System.Diagnostics;
namespace YZApplicationService
{
    public class AppEventLog
    {
        public void WriteEntry(string message)
        {
            EventLog.WriteEntry("YZApplicationService", message);
        }
    }
}
