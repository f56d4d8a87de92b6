// Stand-in for Unity interception (Microsoft.Practices.Unity.InterceptionExtension): call handlers and the intercepted call.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Runs the next handler of the pipeline, or the target after the last handler.
    /// </summary>
    public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

    /// <summary>
    /// Gets the delegate that runs the next handler of the pipeline.
    /// </summary>
    public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

    /// <summary>
    /// A handler that runs around the calls its policy matches.
    /// </summary>
    public interface ICallHandler
    {
        /// <summary>
        /// Gets or sets the position of the handler in the pipeline (lower runs first).
        /// </summary>
        int Order { get; set; }

        /// <summary>
        /// Handles the call; calls <c>getNext()(input, getNext)</c> to go on to the target.
        /// </summary>
        IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);
    }

    /// <summary>
    /// An intercepted call.
    /// </summary>
    public interface IMethodInvocation
    {
        /// <summary>
        /// Gets the called method (as the caller sees it).
        /// </summary>
        MethodBase MethodBase { get; }

        /// <summary>
        /// Gets the input (not out) parameters.
        /// </summary>
        IParameterCollection Inputs { get; }

        /// <summary>
        /// Gets all parameters.
        /// </summary>
        IParameterCollection Arguments { get; }

        /// <summary>
        /// Gets the object the call goes to.
        /// </summary>
        object Target { get; }

        /// <summary>
        /// Creates the return of a call that returned normally.
        /// </summary>
        IMethodReturn CreateMethodReturn(object returnValue);

        /// <summary>
        /// Creates the return of a call that threw.
        /// </summary>
        IMethodReturn CreateExceptionMethodReturn(Exception ex);
    }

    /// <summary>
    /// The result of an intercepted call.
    /// </summary>
    public interface IMethodReturn
    {
        /// <summary>
        /// Gets or sets the returned value.
        /// </summary>
        object ReturnValue { get; set; }

        /// <summary>
        /// Gets or sets the thrown exception, or null.
        /// </summary>
        Exception Exception { get; set; }
    }

    /// <summary>
    /// The parameters of an intercepted call, by position.
    /// </summary>
    public interface IParameterCollection
    {
        /// <summary>
        /// Gets the number of parameters.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the value of a parameter.
        /// </summary>
        object this[int index] { get; }

        /// <summary>
        /// Gets the name of a parameter.
        /// </summary>
        string ParameterName(int index);
    }

    /// <summary>
    /// A call with its argument array (by-reference results are written back into it).
    /// </summary>
    internal sealed class MethodInvocation : IMethodInvocation
    {
        public MethodInvocation(object target, MethodBase method, object[] arguments)
        {
            this.Target = target;
            this.MethodBase = method;
            this.ArgumentValues = arguments;
            ParameterInfo[] parameters = method.GetParameters();
            this.Arguments = new ParameterCollection(arguments, parameters.Select(p => p.Position).ToArray(), parameters);
            this.Inputs = new ParameterCollection(arguments, parameters.Where(p => !p.IsOut).Select(p => p.Position).ToArray(), parameters);
        }

        public MethodBase MethodBase { get; }

        public IParameterCollection Inputs { get; }

        public IParameterCollection Arguments { get; }

        public object Target { get; }

        public object[] ArgumentValues { get; }

        public IMethodReturn CreateMethodReturn(object returnValue)
        {
            return new MethodReturn { ReturnValue = returnValue };
        }

        public IMethodReturn CreateExceptionMethodReturn(Exception ex)
        {
            return new MethodReturn { Exception = ex };
        }

        /// <summary>
        /// Runs the handlers from <paramref name="index"/> on, then the target method.
        /// </summary>
        public IMethodReturn Invoke(ICallHandler[] handlers, int index)
        {
            if (index < handlers.Length)
            {
                return handlers[index].Invoke(this, () => (input, getNext) => this.Invoke(handlers, index + 1));
            }

            try
            {
                return this.CreateMethodReturn(this.MethodBase.Invoke(this.Target, this.ArgumentValues));
            }
            catch (TargetInvocationException ex)
            {
                return this.CreateExceptionMethodReturn(ex.InnerException);
            }
        }
    }

    /// <summary>
    /// Holds the result of a call.
    /// </summary>
    internal sealed class MethodReturn : IMethodReturn
    {
        public object ReturnValue { get; set; }

        public Exception Exception { get; set; }
    }

    /// <summary>
    /// A view on some positions of an argument array.
    /// </summary>
    internal sealed class ParameterCollection : IParameterCollection
    {
        private readonly object[] arguments;
        private readonly int[] positions;
        private readonly ParameterInfo[] parameters;

        public ParameterCollection(object[] arguments, int[] positions, ParameterInfo[] parameters)
        {
            this.arguments = arguments;
            this.positions = positions;
            this.parameters = parameters;
        }

        public int Count
        {
            get { return this.positions.Length; }
        }

        public object this[int index]
        {
            get { return this.arguments[this.positions[index]]; }
        }

        public string ParameterName(int index)
        {
            return this.parameters[this.positions[index]].Name;
        }
    }
}
