namespace Rendario.Applications.SAL.Infrastructure
{
    /// <summary>
    /// Configuration of the SAL, handed in by the SAL.
    /// </summary>
    public interface ISALConfiguration
    {
    }
}
