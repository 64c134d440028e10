/*
 * EF Core context that maps the Client, Direction and Event classes onto the PostgreSQL tables
 * clients, directions and events, with lowercase column names. Each instance sets up its own
 * Npgsql connection in OnConfiguring, because the only constructor takes no options.
 * OnModelCreating names each primary key constraint and links each event to one direction through
 * direction_id.
 */
using Microsoft.EntityFrameworkCore;

namespace demo4_true.Models;

public partial class Demo4Context : DbContext
{
    public Demo4Context()
    {
    }

    public virtual DbSet<Client> Clients { get; set; }

    public virtual DbSet<Direction> Directions { get; set; }

    public virtual DbSet<Event> Events { get; set; }

    /// <summary>
    /// This runs for every new context, so the app and the tests read and write the same local
    /// database named here.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseNpgsql("Host=localhost;Database=demo4;Username=postgres;Password=postgres");

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Client>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("clients_pkey");

            entity.ToTable("clients");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Fio).HasColumnName("fio");
            entity.Property(e => e.Password).HasColumnName("password");
            entity.Property(e => e.Photopath).HasColumnName("photopath");
            entity.Property(e => e.Role).HasColumnName("role");
        });

        modelBuilder.Entity<Direction>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("directions_pkey");

            entity.ToTable("directions");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.Name).HasColumnName("name");
        });

        modelBuilder.Entity<Event>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("events_pkey");

            entity.ToTable("events");

            entity.Property(e => e.Id).HasColumnName("id");
            entity.Property(e => e.City).HasColumnName("city");
            // Stored without an offset, so Date is written and read back with no time zone
            // attached.
            entity.Property(e => e.Date)
                .HasColumnType("timestamp without time zone")
                .HasColumnName("date");
            entity.Property(e => e.Days).HasColumnName("days");
            entity.Property(e => e.DirectionId).HasColumnName("direction_id");
            entity.Property(e => e.Photopath).HasColumnName("photopath");
            entity.Property(e => e.Sobitie).HasColumnName("sobitie");

            // WithMany() takes no argument, so Direction has no collection of its events and only
            // Event navigates the link.
            entity.HasOne(d => d.Direction).WithMany()
                .HasForeignKey(d => d.DirectionId)
                .HasConstraintName("events_direction_id_fkey");
        });
    }
}
