// Stand-in for PostSharp, which no registry here serves: only the members MyConsole uses.
// AspectInjector weaves each method marked with an OnMethodBoundaryAspect into MethodBoundary.Around.
using System;
using AspectInjector.Broker;

namespace PostSharp.Aspects
{
    /// <summary>
    /// Carries no data in this stub, unlike PostSharp, whose MethodExecutionArgs exposes the
    /// arguments, return value, exception and FlowBehavior, so aspects here cannot read the call or
    /// change its flow.
    /// </summary>
    public class MethodExecutionArgs
    {
    }

    [Injection(typeof(MethodBoundary), Inherited = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void OnEntry(MethodExecutionArgs args) { }

        public virtual void OnSuccess(MethodExecutionArgs args) { }

        public virtual void OnException(MethodExecutionArgs args) { }

        public virtual void OnExit(MethodExecutionArgs args) { }
    }

    [Aspect(Scope.Global)]
    public class MethodBoundary
    {
        [Advice(Kind.Around)]
        public object Around([Argument(Source.Target)] Func<object[], object> target,
            [Argument(Source.Arguments)] object[] arguments,
            [Argument(Source.Triggers)] Attribute[] triggers)
        {
            var args = new MethodExecutionArgs();
            foreach (OnMethodBoundaryAspect aspect in triggers) aspect.OnEntry(args);
            try
            {
                var result = target(arguments);
                foreach (OnMethodBoundaryAspect aspect in triggers) aspect.OnSuccess(args);
                return result;
            }
            catch
            {
                foreach (OnMethodBoundaryAspect aspect in triggers) aspect.OnException(args);
                throw;
            }
            finally
            {
                foreach (OnMethodBoundaryAspect aspect in triggers) aspect.OnExit(args);
            }
        }
    }
}
