namespace Rendario.Applications.SAL.Infrastructure
{
    using System;

    /// <summary>
    /// Event data carrying a value.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventArgs{T}" /> class.
        /// </summary>
        /// <param name="value">The value carried.</param>
        public EventArgs(T value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Gets the value carried.
        /// </summary>
        public T Value { get; private set; }
    }
}
