/*
 * Exposes a GET endpoint at Receta/Nombre, with route name Nombre, declared to return a list of
 * strings.
 */
using Microsoft.AspNetCore.Mvc;

namespace WebApplication1.Controllers
{
    /// <summary>
    /// [ApiController] with route "[controller]" makes the base path /Receta, so Get answers GET
    /// /Receta/Nombre and its list is sent as JSON.
    /// </summary>
    [ApiController]
    [Route("[controller]")]
    public class RecetaController : ControllerBase
    {
        private readonly ILogger<HomeController> _logger;
        private readonly RecetaRecetum _recetaRecetum;

        public RecetaController(ILogger<HomeController> logger, RecetaRecetum receta)
        {
            _logger = logger;
            _recetaRecetum = receta;
        }
        
        [HttpGet("Nombre", Name = "Nombre")]
        public List<string> Get()
        {
            List<string> nombres = new List<string>();
            RecetaPrescripcion recetaPrescripcion = new RecetaPrescripcion();
            try
            {
                nombres.Add("Ju");
                nombres.Add("An");
                nombres.Add("Ca");
            }
            catch (Exception ex)
            {
                // Manejo de excepciones no esperadas
                Console.WriteLine("Error inesperado: " + ex.Message);
                // Any failure inside the try is written to the console and rethrown as an
                // ApplicationException, with the original kept as InnerException.
                throw new ApplicationException("Ocurrió un error inesperado al buscar.", ex);
            }
            // On success the list holds exactly "Ju", "An" and "Ca", in that order.
            return nombres;
        }
    }
}
