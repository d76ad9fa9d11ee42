namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// A value that can be unavailable.
    /// </summary>
    public interface IIsAvailable
    {
        /// <summary>
        /// Gets a value indicating whether the value is available.
        /// </summary>
        bool IsAvailable { get; }
    }
}
