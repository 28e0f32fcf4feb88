/*
 * Defines an empty custom attribute that carries no data of its own.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;

public class UnProcessAble : Attribute
{
    public UnProcessAble()
    {

    }
}
