using System;
using Microsoft.EntityFrameworkCore;

namespace QuadaVik.Models.DomainModel
{
    /// <summary>
    /// The database of clerks; the connection string comes from the environment variable
    /// Nirou_EnsEntities, else the local default.
    /// </summary>
    public class Nirou_EnsEntities : DbContext
    {
        public DbSet<Clerck> Clercks { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("Nirou_EnsEntities")
                ?? "Host=localhost;Database=Nirou_Ens;Username=postgres;Password=postgres");
        }
    }
}
