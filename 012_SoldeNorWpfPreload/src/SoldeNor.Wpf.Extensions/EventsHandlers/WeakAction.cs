using System;
using System.Reflection;

namespace SoldeNor.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>A delegate held without keeping its target alive</summary>
    public abstract class WeakDelegate
    {
        private readonly Delegate _staticDelegate;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate callback)
        {
            if (callback.Target == null)
            {
                _staticDelegate = callback;
            }
            else
            {
                _target = new WeakReference(callback.Target);
                _method = callback.Method;
            }
        }

        /// <summary>Calls the delegate; does nothing and gives null once its target is gone</summary>
        protected object Invoke(params object[] arguments)
        {
            if (_staticDelegate != null)
            {
                return _staticDelegate.DynamicInvoke(arguments);
            }
            object target = _target.Target;
            return target != null ? _method.Invoke(target, arguments) : null;
        }
    }

    /// <summary>An action held without keeping its target alive</summary>
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter)
        {
            Invoke(parameter);
        }
    }

    /// <summary>A function held without keeping its target alive; gives the default once the target is gone</summary>
    public class WeakFunc<TResult> : WeakDelegate
    {
        public WeakFunc(Func<TResult> func) : base(func)
        {
        }

        public TResult Execute()
        {
            object result = Invoke();
            return result != null ? (TResult)result : default;
        }
    }
}
