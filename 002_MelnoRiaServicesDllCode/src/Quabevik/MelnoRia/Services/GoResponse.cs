/*
 * Wraps a typed payload with a response type, a success flag and an untyped error.
 */
namespace Quabevik.MelnoRia.Services
{
    public class GoResponse<T>
    {
        public T data { get; set; }
        public string responseType { get; set; }
        public bool isSuccess { get; set; }
        public object error { get; set; }
    }
}
