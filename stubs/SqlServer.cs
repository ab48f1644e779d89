// Stand-in for SQL Server, built with -p:Stubs=1: UseSqlServer hands on to PostgreSQL through Npgsql.
using System.Data.Common;
using Npgsql;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerStub
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            // Only these four keys carry over, unlike the real UseSqlServer, which keeps the whole
            // string.
            var sqlServer = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var postgres = new NpgsqlConnectionStringBuilder
            {
                Host = (string)sqlServer["Data Source"],
                Database = (string)sqlServer["Initial Catalog"],
                Username = (string)sqlServer["User ID"],
                Password = (string)sqlServer["Password"]
            };
            return optionsBuilder.UseNpgsql(postgres.ConnectionString);
        }
    }
}
