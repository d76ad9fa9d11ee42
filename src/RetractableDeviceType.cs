namespace Rendario.Applications.SAL.RetractableDevices
{
    /// <summary>
    /// The instrument's retractable devices.
    /// </summary>
    public enum RetractableDeviceType
    {
        /// <summary>
        /// The probe.
        /// </summary>
        Probe,

        /// <summary>
        /// The detector.
        /// </summary>
        Detector,

        /// <summary>
        /// The shutter.
        /// </summary>
        Shutter
    }
}
