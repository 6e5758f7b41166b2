/*
 * Hosts an application server as a Windows service: the constructor builds the server from
 * configuration settings, OnStart starts it and OnStop stops it, and each step writes a message
 * through AppEventLog.
 */
using System;
using System.Configuration;
using System.ServiceProcess;
using YZApplication.Server;
namespace YZApplicationService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            {
                ServiceBase[] ServicesToRun;
                ServicesToRun = new ServiceBase[] 
                { 
                    new YZApplicationService()
                };
                ServiceBase.Run(ServicesToRun);
            }
        }
    }

    public class YZApplicationService : ServiceBase
    {
        private ApplicationServer _server;
        public YZApplicationService()
        {
            
            string dbType = ConfigurationManager.AppSettings["DBType"];
            // If there is no "DbCnn" entry, the indexer returns null and this line throws while
            // the service object is being constructed.
            string connectionString = ConfigurationManager.ConnectionStrings["DbCnn"].ConnectionString;
            // The comparison ignores case, so "True" or "TRUE" turns the flag on; a missing
            // setting is null, compares unequal and gives false.
            bool isServiceBroker = string.Compare(ConfigurationManager.AppSettings["ServiceBroker"], "true", true) == 0;
            _server = new ApplicationServer(dbType, connectionString, isServiceBroker);
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                _server.Start();
                AppEventLog appEventLog = new AppEventLog();
                appEventLog.WriteEntry("Service Started");
            }
            catch (Exception ex)
            {
                AppEventLog appEventLog = new AppEventLog();
                appEventLog.WriteEntry(ex.Message);
                // The message is logged first, and the rethrow still lets the start fail.
                throw ex;
            }
        }

        protected override void OnStop()
        {

            _server.Stop();
            AppEventLog appEventLog = new AppEventLog();
            appEventLog.WriteEntry("Service Stopped");
        }
    }
}
