namespace Rendario.Applications.SAL.RetractableDevices
{
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using Rendario.Applications.SAL.Infrastructure;

    /// <summary>
    /// Implementation of the RetractableDevices function group.
    /// </summary>
    public class RetractableDevicesFunctionGroup : FunctionGroup, IRetractableDevices
    {
        #region Public Constructors

        /// <summary>
        /// Public name of the retractable device model.
        /// </summary>
        public const string retractableDeviceObjectModelName = "Instrument.RetractableDevices";

        /// <summary>
        /// Instance of RetractableDeviceManager.
        /// </summary>
        private IRetractableDeviceManager retractableDeviceManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="RetractableDevicesFunctionGroup" /> class.
        /// </summary>
        /// <param name="configuration">SAL Configuration.</param>
        /// <param name="sessionInfo">Current session information.</param>
        public RetractableDevicesFunctionGroup(ISALConfiguration configuration, ISessionInformation sessionInfo)
            : base(configuration, sessionInfo)
        {
            // The manager is created through Policy Injection rather than with new. The result is
            // a proxy typed as IRetractableDeviceManager, so configured call handlers, such as
            // those matching the SalInterfaceMethod tag, can intercept calls made through the
            // interface.
            this.retractableDeviceManager = PolicyInjection.Create<RetractableDeviceManager, IRetractableDeviceManager>(sessionInfo, retractableDeviceObjectModelName);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the retractable device manager.
        /// </summary>
        /// <value>
        /// The retractable device manager.
        /// </value>
        public IRetractableDeviceManager RetractableDeviceManager
        {
            // The same manager instance is returned every time, so all callers share the same
            // devices and their states.
            get { return this.retractableDeviceManager; }
        }
        #endregion
    }
}
