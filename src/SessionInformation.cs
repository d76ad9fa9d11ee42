namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Information about the current session.
    /// </summary>
    public class SessionInformation : ISessionInformation
    {
    }
}
