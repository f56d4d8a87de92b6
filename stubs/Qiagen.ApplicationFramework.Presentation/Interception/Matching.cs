// Stand-in for Unity interception (Microsoft.Practices.Unity.InterceptionExtension): matching rules and tags.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Decides whether a policy applies to a member.
    /// </summary>
    public interface IMatchingRule
    {
        /// <summary>
        /// Tells whether the rule matches the member.
        /// </summary>
        bool Matches(MethodBase member);
    }

    /// <summary>
    /// Tags a class, method or property so that a <see cref="TagAttributeMatchingRule"/> can match it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class TagAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttribute"/> class.
        /// </summary>
        /// <param name="tag">The tag.</param>
        public TagAttribute(string tag)
        {
            this.Tag = tag;
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        public string Tag { get; }
    }

    /// <summary>
    /// Matches members tagged with a given tag on the method, its property or its class.
    /// </summary>
    public class TagAttributeMatchingRule : IMatchingRule
    {
        private readonly string tagToMatch;
        private readonly StringComparison comparison;

        /// <summary>
        /// Initializes a new instance of the <see cref="TagAttributeMatchingRule"/> class.
        /// </summary>
        /// <param name="tagToMatch">The tag to look for.</param>
        /// <param name="ignoreCase">Whether the tags are compared without case.</param>
        public TagAttributeMatchingRule(string tagToMatch, bool ignoreCase)
        {
            this.tagToMatch = tagToMatch;
            this.comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        }

        /// <inheritdoc />
        public bool Matches(MethodBase member)
        {
            return GetTags(member).Any(tag => string.Equals(tag.Tag, this.tagToMatch, this.comparison));
        }

        private static IEnumerable<TagAttribute> GetTags(MethodBase member)
        {
            IEnumerable<object> tags = member.GetCustomAttributes(typeof(TagAttribute), true)
                .Concat(member.DeclaringType.GetCustomAttributes(typeof(TagAttribute), true));
            if (member.IsSpecialName)
            {
                const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
                foreach (PropertyInfo property in member.DeclaringType.GetProperties(All))
                {
                    if (property.GetAccessors(true).Any(accessor => accessor.MetadataToken == member.MetadataToken && accessor.Module == member.Module))
                    {
                        tags = tags.Concat(property.GetCustomAttributes(typeof(TagAttribute), true));
                    }
                }
            }

            return tags.Cast<TagAttribute>();
        }
    }
}
