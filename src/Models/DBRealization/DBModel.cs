/*
 * EF Core context over a SQLite file at the given path. It maps Reports with a required
 * one-to-many link to Report, through a key column that Report does not declare itself.
 */
using Microsoft.EntityFrameworkCore;
using Models.Collections;

namespace Models.DBRealization
{
    public class DBModel : DbContext
    {
        private readonly string _path;

        public DBModel(string path) => _path = path;

        public DbSet<Reports> Reports { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite($"Data Source={_path}");

        protected override void OnModelCreating(ModelBuilder builder) =>
            builder.Entity<Reports>().HasMany(r => r.Report_Collection).WithOne().IsRequired();
    }
}
