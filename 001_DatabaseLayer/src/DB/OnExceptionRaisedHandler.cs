/*
 * Defines a stop-or-continue choice and a callback type that receives an exception.
 */
using System;

namespace DatabaseLayer.DB
{
    public enum ExceptionChoice
    { 
        Stop =0,
        Continue =1
    }
    public delegate void OnExceptionRaisedHandler(Exception ex);
}
