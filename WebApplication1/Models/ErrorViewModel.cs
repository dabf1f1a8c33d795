/*
 * Carries a request id to the error view, shown only when non-empty.
 */
namespace WebApplication1.Models
{
    public class ErrorViewModel
    {
        public string? RequestId { get; set; }

        /// <summary>
        /// True for any non-empty id, so the error view hides it when the request had none.
        /// </summary>
        public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
    }
}
