/*
 * Holds one receta_prescripcion row for norsalix_recetaContext. Its two navigations are the
 * inverse ends of RecetaRecetum's one-to-one Prescripcion1 and Prescripcion2 links, and unique
 * indexes let each row fill each slot at most once.
 */
using Microsoft.EntityFrameworkCore;

namespace WebApplication1;

public class RecetaPrescripcion
{
    public int Id { get; set; }
    public int CantidadSegunPresentacion { get; set; }
    public string? DosisUnidad { get; set; }
    public string? DosisDia { get; set; }
    public int DuracionTratamiento { get; set; }
    public int DiagnosticoId { get; set; }
    public int MedicamentoId { get; set; }
    public string? Justificacion { get; set; }
    public string? TipoPrescripcion { get; set; }

    public virtual RecetaRecetum? RecetaRecetumPrescripcion1 { get; set; }
    public virtual RecetaRecetum? RecetaRecetumPrescripcion2 { get; set; }
}
