namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Base class of the SAL function groups.
    /// </summary>
    public abstract class FunctionGroup
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionGroup" /> class.
        /// </summary>
        /// <param name="configuration">SAL Configuration.</param>
        /// <param name="sessionInfo">Current session information.</param>
        protected FunctionGroup(ISALConfiguration configuration, ISessionInformation sessionInfo)
        {
        }
    }
}
