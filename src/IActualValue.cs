namespace Rendario.Applications.SAL.Infrastructure
{
    using System;

    /// <summary>
    /// An actual value that notifies its changes.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    public interface IActualValue<T>
    {
        /// <summary>
        /// Occurs when the actual value changes.
        /// </summary>
        event EventHandler<EventArgs<T>> ActualValueChanged;

        /// <summary>
        /// Gets the actual value.
        /// </summary>
        T ActualValue { get; }
    }
}
