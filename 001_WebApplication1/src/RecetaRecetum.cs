/*
 * Holds one prescription row for Entity Framework Core. It has scalar columns plus two links to
 * RecetaPrescripcion: the first is required and the second optional, matching the non-nullable
 * Prescripcion1Id and the nullable Prescripcion2Id.
 */
using System;

namespace WebApplication1
{
    public class RecetaRecetum
    {
        public int Id { get; set; }
        /// <summary>
        /// null! only silences the nullable warning. The string stays null until it is assigned, so
        /// an instance built in code must set it before use.
        /// </summary>
        public string Token { get; set; } = null!;
        public string NroAfiliado { get; set; } = null!;
        public string TipoTratamiento { get; set; } = null!;
        public DateTime Fecha { get; set; }
        public string NroOrdenConsulta { get; set; } = null!;
        public int Prescripcion1Id { get; set; }
        /// <summary>
        /// When a record has a single prescribed item, this key and Prescripcion2 stay null.
        /// </summary>
        public int? Prescripcion2Id { get; set; }
        public int ProfesionalId { get; set; }
        public DateTime FechaGeneracion { get; set; }
        public string NroReceta { get; set; } = null!;
        public string ApellidoNombre { get; set; } = null!;
        public long NroDocumento { get; set; }
        public int Peso { get; set; }
        public string? Sexo { get; set; }
        public int Edad { get; set; }
        public string Code128NroAfiliado { get; set; } = null!;
        public string Code128NroReceta { get; set; } = null!;
        public string Estado { get; set; } = null!;
        public string? IdSwitch { get; set; }
        public int? TEspecialidadId { get; set; }
        public int? TMatriculaNacional { get; set; }
        public int? TMatriculaProvincial { get; set; }
        public int? TProfesionId { get; set; }
        public string? TProfesionalApellido { get; set; }
        public string? TProfesionalNombre { get; set; }
        public int? TProvinciaEmisoraId { get; set; }
        public int? PrestadorId { get; set; }
        public int? CodPrescripcion { get; set; }
        public int? IdAfiliado { get; set; }
        public string? Indicaciones { get; set; }
        public int? CantidadRecetas { get; set; }
        public int? TProvinciaEmisoraPrescripcion { get; set; }

        /// <summary>
        /// Being virtual lets EF Core lazy-loading proxies override it. Without those or Include,
        /// it stays null despite null!.
        /// </summary>
        public virtual RecetaPrescripcion Prescripcion1 { get; set; } = null!;
        public virtual RecetaPrescripcion? Prescripcion2 { get; set; }
    }
}
