/*
 * Maps RecetaPrescripcion and RecetaRecetum onto the SQL Server tables receta_prescripcion and
 * receta_receta, naming each column, index and foreign-key constraint explicitly and setting
 * string lengths. A context built with options uses them as given, while one built with the
 * parameterless constructor gets its connection in OnConfiguring from DefaultConnection in
 * appsettings.json. OnModelCreating describes the model that EF Core builds and caches for this
 * context type, so renaming an entity property needs a matching change here. The two
 * RecetaRecetum-to-RecetaPrescripcion links are one-to-one, with the keys held on the receta side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace WebApplication1;

public class norsalix_recetaContext : DbContext
{
    /// <summary>
    /// This constructor leaves the options empty, so OnConfiguring must choose the provider and
    /// connection string.
    /// </summary>
    public norsalix_recetaContext()
    {
    }

    /// <summary>
    /// Options that already set a provider make IsConfigured true, and OnConfiguring then adds
    /// nothing.
    /// </summary>
    public norsalix_recetaContext(DbContextOptions<norsalix_recetaContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// null! only silences nullable warnings; DbContext assigns these settable DbSet properties
    /// when the context is constructed.
    /// </summary>
    public virtual DbSet<RecetaPrescripcion> RecetaPrescripcions { get; set; } = null!;
    public virtual DbSet<RecetaRecetum> RecetaReceta { get; set; } = null!;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        if (!optionsBuilder.IsConfigured)
        {
            // The file is looked up in the process's current directory, not the app's base folder,
            // and because AddJsonFile is called without optional: true, Build throws when the file
            // is missing.
            IConfigurationRoot configuration = new ConfigurationBuilder()
                 .SetBasePath(Directory.GetCurrentDirectory())
                 .AddJsonFile("appsettings.json")
                 .Build();
            // GetConnectionString reads the ConnectionStrings:DefaultConnection key.
            var connectionString = configuration.GetConnectionString("DefaultConnection");
            optionsBuilder.UseSqlServer(connectionString);
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // This sets the database default collation, under which server-side comparisons ignore
        // case but not accents, so "ana" matches "ANA" but not "aná".
        modelBuilder.UseCollation("Modern_Spanish_CI_AS");

        modelBuilder.Entity<RecetaPrescripcion>(entity =>
        {
            entity.ToTable("receta_prescripcion");

            // A fill factor of 80 leaves about a fifth of each leaf page free for later inserts.
            entity.HasIndex(e => e.DiagnosticoId, "receta_prescripcion_diagnostico_id_4d07f9d2")
                .HasFillFactor(80);

            entity.HasIndex(e => e.MedicamentoId, "receta_prescripcion_medicamento_id_29fca186")
                .HasFillFactor(80);

            entity.HasIndex(e => e.TipoPrescripcion, "receta_prescripcion_tipo_prescripcion_47d21f20")
                .HasFillFactor(80);

            // Id is the key by EF naming convention, so no HasKey call is needed, and as an int
            // key its value is generated by the database.
            entity.Property(e => e.Id).HasColumnName("id");

            entity.Property(e => e.CantidadSegunPresentacion).HasColumnName("cantidad_segun_presentacion");

            entity.Property(e => e.DiagnosticoId).HasColumnName("diagnostico_id");

            // HasMaxLength(75) yields nvarchar(75), while strings with no length, such as
            // Justificacion, become nvarchar(max).
            entity.Property(e => e.DosisDia)
                .HasMaxLength(75)
                .HasColumnName("dosis_dia");

            entity.Property(e => e.DosisUnidad)
                .HasMaxLength(75)
                .HasColumnName("dosis_unidad");

            entity.Property(e => e.DuracionTratamiento).HasColumnName("duracion_tratamiento");

            entity.Property(e => e.Justificacion).HasColumnName("justificacion");

            entity.Property(e => e.MedicamentoId).HasColumnName("medicamento_id");

            entity.Property(e => e.TipoPrescripcion)
                .HasMaxLength(10)
                .HasColumnName("tipo_prescripcion");
        });

        // Index and constraint names are given explicitly so that EF uses these names, not its
        // generated defaults, when creating the schema.
        modelBuilder.Entity<RecetaRecetum>(entity =>
        {
            entity.ToTable("receta_receta");
            
            // This unique index backs the one-to-one link through Prescripcion1Id, so a
            // prescripcion can be the first prescription of only one receta.
            entity.HasIndex(e => e.Prescripcion1Id, "UQ__receta_r__1F9DE7A2DAA0BB17")
                .IsUnique();

            entity.HasIndex(e => e.NroReceta, "receta_receta_nro_receta_52c962be")
                .HasFillFactor(80);
            
            // The filter keeps NULLs out of the index; without it, SQL Server would allow only one
            // receta with no second prescription.
            entity.HasIndex(e => e.Prescripcion2Id, "receta_receta_prescripcion_2_id_b9229389_uniq")
                .IsUnique()
                .HasFilter("([prescripcion_2_id] IS NOT NULL)")
                .HasFillFactor(80);

            entity.HasIndex(e => e.PrestadorId, "receta_receta_prestador_id_d6701866")
                .HasFillFactor(80);

            entity.HasIndex(e => e.ProfesionalId, "receta_receta_profesional_id_e344c2eb")
                .HasFillFactor(80);

            entity.HasIndex(e => e.Sexo, "receta_receta_sexo_c3d4645d")
                .HasFillFactor(80);

            entity.HasIndex(e => e.TProvinciaEmisoraId, "receta_receta_t_provincia_emisora_id_78157693")
                .HasFillFactor(80);

            entity.HasIndex(e => e.TipoTratamiento, "receta_receta_tipo_tratamiento_e6ee9c8d")
                .HasFillFactor(80);

            entity.Property(e => e.Id).HasColumnName("id");

            entity.Property(e => e.ApellidoNombre)
                .HasMaxLength(50)
                .HasColumnName("apellido_nombre");

            entity.Property(e => e.CantidadRecetas).HasColumnName("cantidad_recetas");

            entity.Property(e => e.CodPrescripcion).HasColumnName("cod_prescripcion");

            entity.Property(e => e.Code128NroAfiliado)
                .HasMaxLength(100)
                .HasColumnName("code128_nro_afiliado");

            entity.Property(e => e.Code128NroReceta)
                .HasMaxLength(100)
                .HasColumnName("code128_nro_receta");

            entity.Property(e => e.Edad).HasColumnName("edad");

            entity.Property(e => e.Estado)
                .HasMaxLength(30)
                .HasColumnName("estado");

            entity.Property(e => e.Fecha)
                .HasColumnType("date")
                .HasColumnName("fecha");

            entity.Property(e => e.FechaGeneracion).HasColumnName("fecha_generacion");

            entity.Property(e => e.IdAfiliado).HasColumnName("id_afiliado");

            entity.Property(e => e.IdSwitch)
                .HasMaxLength(100)
                .HasColumnName("id_switch");

            entity.Property(e => e.Indicaciones).HasColumnName("indicaciones");

            entity.Property(e => e.NroAfiliado)
                .HasMaxLength(12)
                .HasColumnName("nro_afiliado");

            entity.Property(e => e.NroDocumento).HasColumnName("nro_documento");

            entity.Property(e => e.NroOrdenConsulta)
                .HasMaxLength(15)
                .HasColumnName("nro_orden_consulta");

            entity.Property(e => e.NroReceta)
                .HasMaxLength(13)
                .HasColumnName("nro_receta");

            entity.Property(e => e.Peso).HasColumnName("peso");

            entity.Property(e => e.Prescripcion1Id).HasColumnName("prescripcion_1_id");

            entity.Property(e => e.Prescripcion2Id).HasColumnName("prescripcion_2_id");

            entity.Property(e => e.PrestadorId).HasColumnName("prestador_id");

            entity.Property(e => e.ProfesionalId).HasColumnName("profesional_id");

            // The column is one character wide, so SQL Server rejects a longer Sexo value on save.
            entity.Property(e => e.Sexo)
                .HasMaxLength(1)
                .HasColumnName("sexo");

            entity.Property(e => e.TEspecialidadId).HasColumnName("t_especialidad_id");

            entity.Property(e => e.TMatriculaNacional).HasColumnName("t_matricula_nacional");

            entity.Property(e => e.TMatriculaProvincial).HasColumnName("t_matricula_provincial");

            entity.Property(e => e.TProfesionId).HasColumnName("t_profesion_id");

            entity.Property(e => e.TProfesionalApellido)
                .HasMaxLength(25)
                .HasColumnName("t_profesional_apellido");

            entity.Property(e => e.TProfesionalNombre)
                .HasMaxLength(25)
                .HasColumnName("t_profesional_nombre");

            entity.Property(e => e.TProvinciaEmisoraId).HasColumnName("t_provincia_emisora_id");

            entity.Property(e => e.TProvinciaEmisoraPrescripcion).HasColumnName("t_provincia_emisora_prescripcion");

            entity.Property(e => e.Token)
                .HasMaxLength(8)
                .HasColumnName("token");

            entity.Property(e => e.TipoTratamiento)
                .HasMaxLength(10)
                .HasColumnName("tipo_tratamiento");

            // ClientSetNull gives the database constraint no cascade, so the server refuses to
            // delete a receta_prescripcion row that prescripcion_1_id still references.
            entity.HasOne(d => d.Prescripcion1)
                .WithOne(p => p.RecetaRecetumPrescripcion1)
                .HasForeignKey<RecetaRecetum>(d => d.Prescripcion1Id)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("receta_receta_prescripcion_1_id_eb1754dc_fk_receta_prescripcion_id");

            // The nullable Prescripcion2Id makes this link optional, and with no OnDelete, EF's
            // default for optional links, ClientSetNull, applies, again with no cascade in the
            // database.
            entity.HasOne(d => d.Prescripcion2)
                .WithOne(p => p.RecetaRecetumPrescripcion2)
                .HasForeignKey<RecetaRecetum>(d => d.Prescripcion2Id)
                .HasConstraintName("receta_receta_prescripcion_2_id_b9229389_fk_receta_prescripcion_id");
        });
    }
}
