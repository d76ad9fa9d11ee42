// Stand-in for Enterprise Library's Policy Injection block: the tag that policies match on.
namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    using System;

    /// <summary>
    /// Tags a member, so that policies can match it.
    /// </summary>
    public class TagAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttribute" /> class.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public TagAttribute(string tag)
        {
            this.Tag = tag;
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        public string Tag { get; private set; }
    }
}
