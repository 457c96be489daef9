namespace MimeZo.Services.WebAPI.Model
{
    /// <summary>
    /// A validation result with the validated value.
    /// </summary>
    public class ValidationResponse<T>
    {
        public T Data { get; set; }
        public bool ValidationResult { get; set; }
    }
}
