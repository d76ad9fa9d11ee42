namespace Rendario.Applications.SAL.RetractableDevices
{
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// A device that can be inserted and retracted.
    /// </summary>
    public interface IRetractableDevice
    {
        /// <summary>
        /// Gets or sets the state of the device.
        /// </summary>
        IActualValue<RetractableDeviceState> State { get; set; }

        /// <summary>
        /// Gets or sets the type of the device.
        /// </summary>
        RetractableDeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets the CanInsert flag.
        /// </summary>
        IActualValue<bool> CanInsert { get; set; }

        /// <summary>
        /// Gets or sets the CanRetract flag.
        /// </summary>
        IActualValue<bool> CanRetract { get; set; }

        /// <summary>
        /// Gets or sets the text hint for the device status.
        /// </summary>
        string Hint { get; set; }

        /// <summary>
        /// Insert the device.
        /// </summary>
        void Insert();

        /// <summary>
        /// Retract the device.
        /// </summary>
        void Retract();
    }
}
