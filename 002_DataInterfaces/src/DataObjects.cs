/*
 * DatasetRequest receives a named dataset as JSON through Create, which fills name, columns and
 * rows with JavaScriptSerializer. ConvertToDataObject then turns that request into a DataObject,
 * numbering the columns in the order they arrived and turning each row into an object array.
 * Create must return a non-null request before ConvertToDataObject can be called on it.
 */
using DataInterfaces.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.ComponentModel;
using DataInterfaces.Implementations;

public class DatasetRequest
{
    public DatasetRequest() { }

    public string name { get; set; }

    public object[] rows { get; set; }

    public DataVariable[] columns { get; set; }

    /// <summary>
    /// Fixed to "dataset" and has no setter.
    /// </summary>
    public string action { get { return "dataset"; } }

    /// <summary>
    /// Create instance of the request from input string in JSON format
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static DatasetRequest Create(string input)
    {
        DatasetRequest result = new DatasetRequest();
        try
        {
            JavaScriptSerializer sr = new JavaScriptSerializer();
            return sr.Deserialize<DatasetRequest>(input);
        }
        catch (Exception ex)
        {
            // On malformed JSON only the message is written to the console and Create returns
            // null, so callers must null-check the result.
            Console.Write(ex.Message);
        }
        return null;
    }

    public IDataObject ConvertToDataObject()
    {
        DataObject result = new DataObject();
        List<IReaderColumn> columns = new List<IReaderColumn>();
        int cnt = 0;
        // cnt++ inside the lambda numbers columns in array order: columns [Id, Name] become
        // ReaderColumn index 0 and index 1. A null columns array makes Array.ForEach throw
        // ArgumentNullException.
        Array.ForEach(this.columns, x => columns.Add(new ReaderColumn { index = cnt++, name = x.Name, type = x.DataType }));
        List<object[]> data_rows = new List<object[]>();
        // Rows that arrive as ArrayList are copied into object[]; a row that is neither an
        // ArrayList nor an object[] becomes null through the as cast.
        Array.ForEach(rows, x => data_rows.Add(x is System.Collections.ArrayList ? ((System.Collections.ArrayList)x).ToArray() : x as object[]));
        result.data = data_rows.ToArray();
        result.columns = columns.ToArray();
        return result;
    }
}

/// <summary>
/// One column description from the request; Name and DataType are copied unchanged into
/// ReaderColumn.name and ReaderColumn.type.
/// </summary>
public class DataVariable
{
    public DataVariable() { }

    public string Name { get; set; }
    public string DataType { get; set; }
}
