// Stand-in for Enterprise Library's Policy Injection block: creates objects, intercepts nothing.
namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    using System;

    /// <summary>
    /// Creates objects whose calls policies could intercept.
    /// </summary>
    public static class PolicyInjection
    {
        /// <summary>
        /// Creates a TObject with its public constructor that fits the arguments.
        /// </summary>
        /// <typeparam name="TObject">Type of the object to create.</typeparam>
        /// <typeparam name="TInterface">Type through which the object is used.</typeparam>
        /// <param name="args">Arguments of the constructor.</param>
        /// <returns>The new object, as TInterface; no policy is configured, so it is not wrapped.</returns>
        public static TInterface Create<TObject, TInterface>(params object[] args)
        {
            return (TInterface)Activator.CreateInstance(typeof(TObject), args);
        }
    }
}
