<%@ WebHandler Language="C#" Class="AsyncJSON" %>
using System;
using System.Threading;
using System.Web;

public class AsyncJSON : IHttpAsyncHandler
{
    public bool IsReusable { get { return false; } }

    public IAsyncResult BeginProcessRequest(HttpContext ctx, AsyncCallback cb, object extraData)
    {
        AsyncRequestState state = new AsyncRequestState(ctx, cb, extraData);
        new Thread(new MessageAsyncRequest(state).ProcessRequest).Start();
        return state;
    }

    public void EndProcessRequest(IAsyncResult result)
    {
    }

    public void ProcessRequest(HttpContext ctx)
    {
        throw new InvalidOperationException();
    }
}
