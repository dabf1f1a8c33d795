/*
 * Sends GET requests to an in-memory host built from Program and checks the status and body text
 * of three routes. xUnit shares one factory across this class through IClassFixture, and each test
 * gets a client from that factory's host.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace WebApplication1.Tests;

/// <summary>
/// Drives the real Program in memory and asks each route as a browser would.
/// </summary>
public class PaginasTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly HttpClient _cliente;

    public PaginasTests(WebApplicationFactory<Program> factory)
    {
        _cliente = factory.CreateClient();
    }

    [Fact]
    public async Task RecetaNombreAnswersTheNames()
    {
        var respuesta = await _cliente.GetAsync("/Receta/Nombre");

        respuesta.EnsureSuccessStatusCode();
        // The exact JSON text is compared, so the names' order, spacing and quoting all matter.
        Assert.Equal("[\"Ju\",\"An\",\"Ca\"]", await respuesta.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task HomeShowsSexo()
    {
        var respuesta = await _cliente.GetAsync("/");

        respuesta.EnsureSuccessStatusCode();
        Assert.Contains("Sexo: Masculino", await respuesta.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task ErrorShowsTheRequestId()
    {
        var respuesta = await _cliente.GetAsync("/Home/Error");

        // Only the body is checked here, not the status; [^<]+ requires a non-empty request
        // identifier inside the code element.
        Assert.Matches("Request ID:</strong> <code>[^<]+</code>", await respuesta.Content.ReadAsStringAsync());
    }
}
