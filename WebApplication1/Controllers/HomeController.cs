/*
 * Serves the home page by rendering the view named after the action.
 */
using System.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using WebApplication1.Models;

namespace WebApplication1.Controllers;

public class HomeController : Controller
{
    private readonly ILogger<HomeController> _logger;
    private readonly RecetaRecetum _recetaRecetum;
    
    /// <summary>
    /// The container must be able to supply a RecetaRecetum as well as the logger, or the
    /// controller can't be built for any action.
    /// </summary>
    public HomeController(ILogger<HomeController> logger, RecetaRecetum receta)
    {
        _logger = logger;
        _recetaRecetum = receta;
    }

    /// <summary>
    /// Index uses a new RecetaRecetum rather than _recetaRecetum and passes "Sexo: Masculino" to
    /// the view in ViewBag.cadena, which is the key the view must read.
    /// </summary>
    public IActionResult Index()
    {
        RecetaRecetum recetaRecetum = new RecetaRecetum();
        recetaRecetum.Sexo = "Masculino";
        ViewBag.cadena = "Sexo: " + recetaRecetum.Sexo;
        return View();
    }

    public IActionResult Error()
    {
        // RequestId comes from the running trace Activity when there is one, and from the
        // request's TraceIdentifier otherwise.
        return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
    }
}
