/*
 * Checks the recipe context's mapping against an in-memory SQLite database. The first two tests
 * write with one context and then read or save with a fresh one on the same open connection, so
 * what they see comes from the database rather than from tracked objects. The last test compares
 * the connection string of a context built without options with that of the context the web host
 * registers.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace WebApplication1.Tests;

/// <summary>
/// SQLite in memory stands in for SQL Server; EnsureCreated builds the tables from the context's
/// own mapping.
/// </summary>
public class RecetaContextTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database exists only while a connection to it stays open, so this
    /// connection is opened in the constructor and kept until Dispose.
    /// </summary>
    private readonly SqliteConnection _conexion = new SqliteConnection("DataSource=:memory:");
    private readonly DbContextOptions<norsalix_recetaContext> _opciones;

    public RecetaContextTests()
    {
        _conexion.Open();
        _opciones = new DbContextOptionsBuilder<norsalix_recetaContext>().UseSqlite(_conexion).Options;
        using var context = new norsalix_recetaContext(_opciones);
        // xUnit builds a new instance of this class for each test, so every test starts from
        // freshly created, empty tables.
        context.Database.EnsureCreated();
    }

    public void Dispose() => _conexion.Dispose();

    private static RecetaPrescripcion Prescripcion(string tipo) =>
        new RecetaPrescripcion { TipoPrescripcion = tipo, DosisDia = "1", DuracionTratamiento = 7 };

    private static RecetaRecetum Receta(string nroReceta) =>
        new RecetaRecetum { NroReceta = nroReceta, NroOrdenConsulta = "1", Fecha = new DateTime(2026, 12, 1) };

    [Fact]
    public void RecetasReadBackWithTheirPrescripciones()
    {
        using (var context = new norsalix_recetaContext(_opciones))
        {
            var doble = Receta("R1");
            doble.Prescripcion1 = Prescripcion("A");
            doble.Prescripcion2 = Prescripcion("B");
            var simple = Receta("R2");
            simple.Prescripcion1 = Prescripcion("C");
            context.RecetaReceta.AddRange(doble, simple);
            context.SaveChanges();
        }

        using (var context = new norsalix_recetaContext(_opciones))
        {
            var recetas = context.RecetaReceta
                .Include(r => r.Prescripcion1)
                .Include(r => r.Prescripcion2)
                .OrderBy(r => r.NroReceta)
                .ToList();

            Assert.Equal("A", recetas[0].Prescripcion1!.TipoPrescripcion);
            Assert.Equal("B", recetas[0].Prescripcion2!.TipoPrescripcion);
            Assert.Equal("C", recetas[1].Prescripcion1!.TipoPrescripcion);
            // A receta given no second prescripcion reads back with a null key as well as a null
            // navigation.
            Assert.Null(recetas[1].Prescripcion2Id);
            Assert.Null(recetas[1].Prescripcion2);
        }
    }

    [Fact]
    public void PrimeraPrescripcionBacksOnlyOneReceta()
    {
        int prescripcionId;
        using (var context = new norsalix_recetaContext(_opciones))
        {
            var receta = Receta("R1");
            receta.Prescripcion1 = Prescripcion("A");
            context.RecetaReceta.Add(receta);
            context.SaveChanges();
            // The key is read after SaveChanges, once the inserted prescripcion has been assigned
            // one.
            prescripcionId = receta.Prescripcion1Id;
        }

        using (var context = new norsalix_recetaContext(_opciones))
        {
            var otra = Receta("R2");
            // The second receta points at the first receta's prescripcion by key alone, and the
            // test passes only if the database rejects that shared key on save.
            otra.Prescripcion1Id = prescripcionId;
            context.RecetaReceta.Add(otra);

            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }
    }

    [Fact]
    public void DefaultConnectionComesFromAppsettings()
    {
        using var factory = new WebApplicationFactory<Program>();
        using var scope = factory.Services.CreateScope();
        var registrado = scope.ServiceProvider.GetRequiredService<norsalix_recetaContext>();
        // No options given: OnConfiguring reads appsettings.json from the working directory.
        using var sinOpciones = new norsalix_recetaContext();

        // GetConnectionString only reads the configured string and opens nothing, so this test
        // runs without a reachable database.
        var cadena = sinOpciones.Database.GetConnectionString();
        Assert.Contains("norsalix_receta", cadena);
        // The registered context gets its string from DefaultConnection through Program's
        // AddDbContext, so equality shows that both paths yield the same setting.
        Assert.Equal(cadena, registrado.Database.GetConnectionString());
    }
}
