using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Extensions
{

    /// <summary>
    /// Forget has an empty body. The task keeps running, and any exception it throws is not
    /// observed.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Do not await the task. This is identical to not awaiting it, but tells the compiler
        /// to stop showing you the warning.
        /// </summary>
        /// <param name="task"></param>
        public static void Forget(this Task task) { }
    }
}
