// Stand-in for Unity interception (Microsoft.Practices.Unity.InterceptionExtension): the transparent proxy interceptor and policy injection.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using Microsoft.Practices.ObjectBuilder2;

    /// <summary>
    /// Registration member that puts the resolved object behind the given interceptor.
    /// </summary>
    /// <typeparam name="TInterceptor">The interceptor.</typeparam>
    public class Interceptor<TInterceptor> : InjectionMember
        where TInterceptor : TransparentProxyInterceptor, new()
    {
        /// <inheritdoc />
        public override void AddPolicies(Type serviceType, Type implementationType, string name, IPolicyList policies)
        {
            InterceptionPolicy.For(serviceType, name, policies).Interceptor = new TInterceptor();
        }
    }

    /// <summary>
    /// Registration member that adds a behaviour to the intercepted calls of the resolved object.
    /// </summary>
    /// <typeparam name="TBehavior">The behaviour.</typeparam>
    public class InterceptionBehavior<TBehavior> : InjectionMember
        where TBehavior : PolicyInjectionBehavior, new()
    {
        /// <inheritdoc />
        public override void AddPolicies(Type serviceType, Type implementationType, string name, IPolicyList policies)
        {
            InterceptionPolicy.For(serviceType, name, policies).Behavior = new TBehavior();
        }
    }

    /// <summary>
    /// Interceptor that hands out a transparent proxy implementing the registered interface.
    /// </summary>
    public class TransparentProxyInterceptor
    {
        /// <summary>
        /// Creates the proxy around the target.
        /// </summary>
        internal object CreateProxy(Type interfaceType, object target, PolicyInjectionBehavior behavior, Interception interception)
        {
            return new InterceptingProxy(interfaceType, target, behavior, interception).GetTransparentProxy();
        }

        /// <summary>
        /// Runs each call through the handlers of the matching policies and then the target.
        /// </summary>
        private sealed class InterceptingProxy : RealProxy
        {
            private readonly object target;
            private readonly PolicyInjectionBehavior behavior;
            private readonly Interception interception;

            public InterceptingProxy(Type interfaceType, object target, PolicyInjectionBehavior behavior, Interception interception)
                : base(interfaceType)
            {
                this.target = target;
                this.behavior = behavior;
                this.interception = interception;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var input = new MethodInvocation(this.target, call.MethodBase, (object[])call.Args.Clone());
                ICallHandler[] handlers = this.behavior == null ? new ICallHandler[0] : this.behavior.GetHandlers(this.interception, call.MethodBase, this.target.GetType());
                IMethodReturn result = input.Invoke(handlers, 0);
                return result.Exception != null
                    ? new ReturnMessage(result.Exception, call)
                    : new ReturnMessage(result.ReturnValue, input.ArgumentValues, input.ArgumentValues.Length, call.LogicalCallContext, call);
            }
        }
    }

    /// <summary>
    /// Behaviour that runs the call handlers of the container's policies that match a call.
    /// </summary>
    public class PolicyInjectionBehavior
    {
        /// <summary>
        /// Gets the handlers of the policies matching the method or its implementation in the target type, by order.
        /// </summary>
        internal ICallHandler[] GetHandlers(Interception interception, MethodBase method, Type targetType)
        {
            MethodBase[] members = { method };
            if (method.DeclaringType.IsInterface)
            {
                InterfaceMapping map = targetType.GetInterfaceMap(method.DeclaringType);
                members = new[] { method, map.TargetMethods[Array.FindIndex(map.InterfaceMethods, m => m.MethodHandle == method.MethodHandle)] };
            }

            return interception.GetPolicies().Where(policy => policy.Matches(members))
                .SelectMany(policy => policy.Handlers).OrderBy(handler => handler.Order).ToArray();
        }
    }

    /// <summary>
    /// The interception set up for one registration (build key of the registered type and name).
    /// </summary>
    internal sealed class InterceptionPolicy : IBuilderPolicy
    {
        public TransparentProxyInterceptor Interceptor { get; set; }

        public PolicyInjectionBehavior Behavior { get; set; }

        /// <summary>
        /// Gets the policy of the registration, creating it when missing.
        /// </summary>
        public static InterceptionPolicy For(Type serviceType, string name, IPolicyList policies)
        {
            var key = new NamedTypeBuildKey(serviceType, name);
            var policy = policies.Get<InterceptionPolicy>(key, true);
            if (policy == null)
            {
                policy = new InterceptionPolicy();
                policies.Set(policy, key);
            }

            return policy;
        }
    }
}
