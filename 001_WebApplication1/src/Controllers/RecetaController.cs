/*
 * Exposes a GET endpoint at Receta/Nombre, with route name Nombre, declared to return a list of
 * strings.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;

namespace WebApplication1.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class RecetaController : ControllerBase
    {
        [HttpGet("Nombre", Name = "Nombre")]
        public List<String> Get()
        {
            return null;
        }
    }
}
