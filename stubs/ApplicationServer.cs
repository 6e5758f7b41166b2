// Stand-in for the YZApplication server engine: it only opens and closes the configured database.
using System.Data.Common;
namespace YZApplication.Server
{
    public class ApplicationServer
    {
        private string _dbType;
        private string _connectionString;
        private DbConnection _connection;
        public ApplicationServer(string dbType, string connectionString, bool isServiceBroker)
        {
            _dbType = dbType;
            _connectionString = connectionString;
        }

        public void Start()
        {
            _connection = DbProviderFactories.GetFactory(_dbType).CreateConnection();
            _connection.ConnectionString = _connectionString;
            _connection.Open();
        }

        public void Stop()
        {
            _connection.Close();
        }
    }
}
