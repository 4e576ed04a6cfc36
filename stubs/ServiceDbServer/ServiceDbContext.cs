// Stand-in for the ServiceDb REST server: its SQLite store, through EF Core, of the models that
// client and server share.
using Microsoft.EntityFrameworkCore;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbServer;

public class ServiceDbContext(DbContextOptions<ServiceDbContext> options) : DbContext(options)
{
    public DbSet<User> Users => Set<User>();
    public DbSet<Devtype> Devtypes => Set<Devtype>();
    public DbSet<Devaccessory> Devaccessories => Set<Devaccessory>();
    public DbSet<Order> Orders => Set<Order>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Engineer>();
        modelBuilder.Entity<Status>();
        modelBuilder.Entity<Warranty>();
        modelBuilder.Entity<Devmodel>();
        modelBuilder.Entity<Devbrand>().HasMany(b => b.Devtypes).WithMany(t => t.Devbrands);
        modelBuilder.Entity<ProdLevel>().HasMany(p => p.ChildLevels).WithOne().HasForeignKey(p => p.ParentId);
        modelBuilder.Entity<Order>().HasMany(o => o.Devaccessories).WithMany();
    }
}
