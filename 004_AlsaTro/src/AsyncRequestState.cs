/*
 * Tracks one request that finishes on a worker thread. The constructor keeps the context, callback
 * and caller state, and the worker calls CompleteRequest when done, which marks completion, sets
 * the wait handle if one exists and then runs the callback. The handle is made lazily under the
 * lock, already set if completion came first, so a late waiter still returns at once.
 */
using System;
using System.Threading;
using System.Web;

/// <summary>
/// IAsyncResult of the async request handler; MessageAsyncRequest works on _ctx and calls CompleteRequest() at the end.
/// </summary>
public class AsyncRequestState : IAsyncResult
{
    public HttpContext _ctx;
    private AsyncCallback _cb;
    private object _extraData;
    private bool _isCompleted = false;
    private ManualResetEvent _callCompleteEvent = null;

    public AsyncRequestState(HttpContext ctx, AsyncCallback cb, object extraData)
    {
        _ctx = ctx;
        _cb = cb;
        _extraData = extraData;
    }

    public void CompleteRequest()
    {
        _isCompleted = true;
        lock (this)
        {
            if (_callCompleteEvent != null)
                _callCompleteEvent.Set();
        }
        if (_cb != null)
            _cb(this);
    }

    public object AsyncState { get { return _extraData; } }
    public bool CompletedSynchronously { get { return false; } }
    public bool IsCompleted { get { return _isCompleted; } }
    public WaitHandle AsyncWaitHandle
    {
        get
        {
            lock (this)
            {
                if (_callCompleteEvent == null)
                    _callCompleteEvent = new ManualResetEvent(_isCompleted);
                return _callCompleteEvent;
            }
        }
    }
}
