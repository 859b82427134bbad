/*
 * Entity Framework Core context over SQLite for assessments, sections and questions. Each new
 * instance prepares SQLite and creates the schema if it is missing.
 */
using Microsoft.EntityFrameworkCore;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using SQLitePCL;

namespace CaltaZo.Mobile.Services.Database
{
    public sealed class AssessmentContext : DbContext
    {
        public DbSet<Assessment> Assessments { get; set; }

        public DbSet<Section> Sections { get; set; }

        public DbSet<Question> Questions { get; set; }
        public AssessmentContext(DbContextOptions<AssessmentContext> options)
           : base(options)
        {
            // The SQLite native provider must be initialised before EnsureCreated opens the
            // database.
            Batteries_V2.Init();
            Database.EnsureCreated();
        }
    }
}
