/*
 * Holds one prescription row for Entity Framework Core. It has scalar columns plus two links to
 * RecetaPrescripcion: the first is required and the second optional, matching the non-nullable
 * Prescripcion1Id and the nullable Prescripcion2Id.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace WebApplication1;

public class RecetaRecetum
{
    public int Id { get; set; }
    /// <summary>
    /// This maps to a SQL date column, so only the day survives a save, while FechaGeneracion keeps
    /// the default datetime2 mapping with its time.
    /// </summary>
    public DateTime Fecha { get; set; }
    /// <summary>
    /// The context's mapping limits this to 15 characters.
    /// </summary>
    public string NroOrdenConsulta { get; set; }
    /// <summary>
    /// A unique index on this key means a given prescripcion can be Prescripcion1 of only one
    /// receta.
    /// </summary>
    public int Prescripcion1Id { get; set; }
    /// <summary>
    /// This is null when there is no second prescription; the unique index filters out nulls, so
    /// only non-null values must be distinct.
    /// </summary>
    public int? Prescripcion2Id { get; set; }
    /// <summary>
    /// The database column holds at most 8 characters.
    /// </summary>
    public string? Token { get; set; }
    public int ProfesionalId { get; set; }
    public DateTime FechaGeneracion { get; set; }
    public string? NroAfiliado { get; set; }
    public string? TipoTratamiento { get; set; }
    /// <summary>
    /// Up to 13 characters, and indexed for lookups.
    /// </summary>
    public string? NroReceta { get; set; }
    public long NroDocumento { get; set; }
    public string? ApellidoNombre { get; set; }
    public int Peso { get; set; }
    public int Edad { get; set; }
    /// <summary>
    /// Maps to a one-character column that is indexed.
    /// </summary>
    public string? Sexo { get; set; }
    public string? Code128NroAfiliado { get; set; }
    public string? Code128NroReceta { get; set; }
    public int? TEspecialidadId { get; set; }
    public int? TMatriculaNacional { get; set; }
    public int? TMatriculaProvincial { get; set; }
    public int? TProfesionId { get; set; }
    public string? TProfesionalApellido { get; set; }
    public string? TProfesionalNombre { get; set; }
    public int? TProvinciaEmisoraId { get; set; }
    public int? PrestadorId { get; set; }
    public string? Estado { get; set; }
    public int? CodPrescripcion { get; set; }
    public int? IdAfiliado { get; set; }
    public string? IdSwitch { get; set; }
    public string? Indicaciones { get; set; }
    public int? CantidadRecetas { get; set; }
    public int? TProvinciaEmisoraPrescripcion { get; set; }
    
    public virtual RecetaPrescripcion? Prescripcion1 { get; set; }
    public virtual RecetaPrescripcion? Prescripcion2 { get; set; }
}
