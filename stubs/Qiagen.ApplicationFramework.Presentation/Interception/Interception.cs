// Stand-in for Unity interception (Microsoft.Practices.Unity.InterceptionExtension): the container extension and its policies.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting;
    using Microsoft.Practices.ObjectBuilder2;
    using Microsoft.Practices.Unity.ObjectBuilder;

    /// <summary>
    /// Container extension that holds the interception policies and puts the objects registered
    /// with an <see cref="Interceptor{TInterceptor}"/> behind a proxy when they are built.
    /// </summary>
    public class Interception : UnityContainerExtension
    {
        private readonly List<PolicyDefinition> policies = new List<PolicyDefinition>();

        /// <summary>
        /// Adds a new policy; its rules and handlers are added on the returned definition.
        /// </summary>
        /// <param name="name">The name of the policy.</param>
        /// <returns>The new policy.</returns>
        public PolicyDefinition AddPolicy(string name)
        {
            var policy = new PolicyDefinition(name);
            lock (this.policies)
            {
                this.policies.Add(policy);
            }

            return policy;
        }

        /// <summary>
        /// Gets the policies added so far.
        /// </summary>
        internal PolicyDefinition[] GetPolicies()
        {
            lock (this.policies)
            {
                return this.policies.ToArray();
            }
        }

        /// <summary>
        /// Adds the strategy that wraps the built objects.
        /// </summary>
        protected override void Initialize()
        {
            this.Context.Strategies.Add(new InterceptionStrategy(this), UnityBuildStage.PostInitialization);
        }

        /// <summary>
        /// Replaces a built object by its proxy when its registration carries an interceptor.
        /// </summary>
        private sealed class InterceptionStrategy : BuilderStrategy
        {
            private readonly Interception interception;

            public InterceptionStrategy(Interception interception)
            {
                this.interception = interception;
            }

            public override void PreBuildUp(IBuilderContext context)
            {
                var policy = context.Policies.Get<InterceptionPolicy>(context.OriginalBuildKey);
                if (policy != null && policy.Interceptor != null && context.Existing != null && !RemotingServices.IsTransparentProxy(context.Existing))
                {
                    context.Existing = policy.Interceptor.CreateProxy(context.OriginalBuildKey.Type, context.Existing, policy.Behavior, this.interception);
                }
            }
        }
    }

    /// <summary>
    /// A named set of matching rules and the call handlers that run for the members they match.
    /// </summary>
    public class PolicyDefinition
    {
        private readonly List<IMatchingRule> rules = new List<IMatchingRule>();
        private readonly List<ICallHandler> handlers = new List<ICallHandler>();

        internal PolicyDefinition(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the name of the policy.
        /// </summary>
        public string Name { get; }

        internal IEnumerable<ICallHandler> Handlers
        {
            get { return this.handlers; }
        }

        /// <summary>
        /// Adds a rule; a member matches the policy when every rule matches it.
        /// </summary>
        public PolicyDefinition AddMatchingRule(IMatchingRule rule)
        {
            this.rules.Add(rule);
            return this;
        }

        /// <summary>
        /// Adds a handler that runs for the members the policy matches.
        /// </summary>
        public PolicyDefinition AddCallHandler(ICallHandler handler)
        {
            this.handlers.Add(handler);
            return this;
        }

        /// <summary>
        /// Tells whether all rules match one of the given members (interface or implementation method).
        /// </summary>
        internal bool Matches(IEnumerable<MethodBase> members)
        {
            return this.rules.Count > 0 && members.Any(member => this.rules.All(rule => rule.Matches(member)));
        }
    }
}
