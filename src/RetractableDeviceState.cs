namespace Rendario.Applications.SAL.RetractableDevices
{
    /// <summary>
    /// State of a retractable device.
    /// </summary>
    public enum RetractableDeviceState
    {
        /// <summary>
        /// The device is retracted.
        /// </summary>
        Retracted,

        /// <summary>
        /// The device is inserted.
        /// </summary>
        Inserted
    }
}
