using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace QuadaVik.Models.DomainModel
{
    /// <summary>
    /// The database of clerks; the connection string comes from the environment variable
    /// Nirou_EnsEntities, else the local default. SaveChanges checks the field rules of every
    /// added or modified entity first, as the original Entity Framework did.
    /// </summary>
    public class Nirou_EnsEntities : DbContext
    {
        public DbSet<Clerck> Clercks { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("Nirou_EnsEntities")
                ?? "Host=localhost;Database=Nirou_Ens;Username=postgres;Password=postgres");
        }

        public override int SaveChanges()
        {
            foreach (var entry in ChangeTracker.Entries().Where(e => e.State == EntityState.Added || e.State == EntityState.Modified))
                Validator.ValidateObject(entry.Entity, new ValidationContext(entry.Entity), true);
            return base.SaveChanges();
        }
    }
}
