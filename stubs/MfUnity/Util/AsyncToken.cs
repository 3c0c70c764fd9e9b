// Stand-in for the maker's MfUnity.Util async token (the original framework can't be had).
using System;
using System.Collections.Generic;

namespace MfUnity.Util
{
    /// <summary>A value that arrives later, or a failure. Callbacks added after completion run at once.</summary>
    public interface IAsyncToken<T>
    {
        bool IsComplete { get; }
        bool Succeeded { get; }
        T Value { get; }
        Exception Error { get; }

        IAsyncToken<T> OnSuccess(Action<T> callback);
        IAsyncToken<T> OnFailure(Action<Exception> callback);
    }

    /// <summary>
    /// The token its maker completes with Succeed or Fail (once; later calls are ignored). Callbacks run on the
    /// thread that completes it: complete it on the frame loop.
    /// </summary>
    public class AsyncToken<T> : IAsyncToken<T>
    {
        private readonly List<Action<IAsyncToken<T>>> mCallbacks = new List<Action<IAsyncToken<T>>>();

        public bool IsComplete { get; private set; }
        public bool Succeeded { get; private set; }
        public T Value { get; private set; }
        public Exception Error { get; private set; }

        public void Succeed(T value)
        {
            if (IsComplete) return;
            Value = value;
            Succeeded = true;
            Complete();
        }

        public void Fail(Exception error)
        {
            if (IsComplete) return;
            Error = error ?? new Exception("failed");
            Complete();
        }

        public IAsyncToken<T> OnSuccess(Action<T> callback)
        {
            return Then(token => { if (token.Succeeded) callback(token.Value); });
        }

        public IAsyncToken<T> OnFailure(Action<Exception> callback)
        {
            return Then(token => { if (!token.Succeeded) callback(token.Error); });
        }

        public IAsyncToken<T> Then(Action<IAsyncToken<T>> callback)
        {
            if (callback == null) return this;
            if (IsComplete) callback(this);
            else mCallbacks.Add(callback);
            return this;
        }

        private void Complete()
        {
            IsComplete = true;
            var callbacks = mCallbacks.ToArray();
            mCallbacks.Clear();
            foreach (var callback in callbacks)
            {
                callback(this);
            }
        }
    }
}
