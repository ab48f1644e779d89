/*
 * Gives EF Core access to the VendorTypes table, with each instance connecting through the
 * connection string passed to its constructor, which OnConfiguring hands to UseSqlServer.
 */
using Microsoft.EntityFrameworkCore;

namespace ProductionMap.Context
{
    public class PMContext : DbContext
    {
        private readonly string connectionString;

        public PMContext(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbSet<VendorType> VendorTypes { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlServer(connectionString);
        }
    }
}
