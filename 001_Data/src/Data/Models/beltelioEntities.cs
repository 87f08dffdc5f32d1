/*
 * Entity Framework context that exposes the account, backup type and log tables through the named
 * connection string.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace BELTELIO.Data.Models
{
    public class beltelioEntities : DbContext
    {
        /// <summary>
        /// The "name=" form needs a connection string with this name in configuration.
        /// </summary>
        public beltelioEntities()
            : base("name=beltelioEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the context only runs with
            // the model metadata from its connection string.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Account> Accounts { get; set; }
        public DbSet<BackupType> BackupTypes { get; set; }
        public DbSet<Log> Logs { get; set; }
    }
}
