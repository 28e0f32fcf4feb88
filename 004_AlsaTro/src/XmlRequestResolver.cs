/*
 * Turns request data (an XML node or string, a posted XML body, or an HTTP request's query string
 * and form) into an ArrayList of name/value Pair entries, plus an action, language, numeric id and
 * an array of tordalor_av_action_value parameters. Each XML-reading constructor hands the parsed
 * document to processData, which walks the direct children of the data element and sorts each one
 * into a field, the parameter array or a Pair. Name lookups sort the list lazily with a
 * case-insensitive comparer on each pair's first value and then binary search it. The Add override
 * clears the sorted flag so that the next lookup sorts again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Web.UI;
using AlsaTro.Authentication;
using AlsaTro.Components;
using System.Web.UI.WebControls;

public class XmlRequestResolver : ArrayList
{
    private string _xml;
    private string _action;
    /// <summary>
    /// Set to true only by a name lookup after it sorts the list; binary search gives correct
    /// results only while this is true.
    /// </summary>
    private bool sorted = false;
    private tordalor_av_action_value[] _parameters = new tordalor_av_action_value[] { };
    /// <summary>
    /// Kept unless an XML lang element or the HttpContext constructor replaces it.
    /// </summary>
    private string _lang = "cze";
    /// <summary>
    /// Stays 0 when there is no id element or its text is not an integer, because TryParse writes 0
    /// when it fails.
    /// </summary>
    private int _id;

    public string xml
    {
        get { return _xml; }
        set { _xml = value; }
    }

    public string action
    {
        get { return _action; }
        set { _action = value; }
    }

    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /// <summary>
    /// pole generickych parametru, volane existuji-li
    /// </summary>
    public tordalor_av_action_value[] parameters
    {
        get { return _parameters; }
        set { _parameters = value; }
    }

    /// <summary>
    /// Resets the flag so that a later FindParam or name lookup sorts again before it binary
    /// searches.
    /// </summary>
    public override int Add(object value)
    {
        sorted = false;
        return base.Add(value);
    }

    public XmlRequestResolver()
    { 
    
    }

    public XmlRequestResolver(XmlNode data)
    {
        processData(data);
    }

    public string lang
    {
        get { return _lang; }
        set { _lang = value; }
    }

    private void processData(XmlDocument doc)
    {
        // If the document has no root named data, this is null and processData leaves every field
        // at its default.
        XmlNode data = doc["data"];
        processData(data);
    }

    private void processData(XmlNode data)
    {
        if (data != null)
        {
            _xml = data.OuterXml;
        }
        // When data is null the loop starts at null and does not run.
        for (XmlNode node = (data != null ? data.FirstChild : null); node  != null; node = node.NextSibling) 
        { 
            switch (node.NodeType) 
            {
                case XmlNodeType.Element:
                    // Names are lowercased, so Action and ACTION reach the same case.
                    switch (node.Name.ToLower())
                    { 
                        case "action":
                            _action = node.InnerText;
                            break;
                        case "lang":
                            _lang = node.InnerText;
                            break;
                        case "id":
                            Int32.TryParse(node.InnerText, out _id);
                            // The raw text is also stored as a pair, so FindParam("id") still
                            // finds it when the text is not numeric.
                            base.Add(new Pair("id", node.InnerText));
                            break;
                        case "params":
                            List<tordalor_av_action_value> lst = new List<tordalor_av_action_value>();
                            for (XmlNode n = node.FirstChild; n != null; n = n.NextSibling)
                            {
                                // Only children named par, in any case, become parameters; other
                                // children are skipped.
                                if (n.Name.ToLower() != "par")
                                {
                                    continue;
                                }
                                lst.Add(new tordalor_av_action_value(n));
                            }                         
                            // Replaces the whole array, so a second params element overwrites the
                            // first.
                            parameters = lst.ToArray();
                            break;
                        default:
                            // Only the first child decides the stored form: <f><a>1</a></f> stores
                            // "<a>1</a>", while <n>x</n> stores "x".
                            base.Add(new Pair(node.Name.ToLower(), (node.HasChildNodes && node.FirstChild.NodeType == XmlNodeType.Element ? node.InnerXml : node.InnerText)));
                            break;
                    }
                    break;

            
            }

        }
    }

    public XmlRequestResolver(HttpRequest request) 
    {
        List<tordalor_av_action_value> pars = new List<tordalor_av_action_value>();

        if (request.QueryString != null)
        {
            foreach (string key in request.QueryString)
            {
                // Skips null keys and any name already collected, so the first value for a name is
                // kept.
                if (key == null || pars.Exists(delegate(tordalor_av_action_value x) { return x.column_name.Equals(key, StringComparison.CurrentCultureIgnoreCase); }))
                {
                    continue;
                }
                switch (key.ToLower())
                {
                    case "action":
                        _action = request.QueryString[key];
                        break;
                    default:
                        // Query values become both "S" parameters and lookup pairs; form fields
                        // further down become parameters only.
                        pars.Add(new tordalor_av_action_value(key.ToLower(), "S", request.QueryString[key]));
                        Add(new Pair(key.ToLower(), request.QueryString[key]));
                        break;
                }
            }
        }

        foreach (string key in request.Form.AllKeys)
        {
            if (key == null) continue;
            switch (key.ToLower())
            {
                case "action":
                    _action = request.Form[key];
                    break;
                case "xml":
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver set, no external resources are fetched while parsing.
                    xmlDoc.XmlResolver = null;
                    // Malformed XML throws here, and nothing in this constructor catches it.
                    xmlDoc.LoadXml(request.Form[key]);
                    processData(xmlDoc);
                    if (parameters != null)
                    {
                       // Appends whatever parameters now holds, which is the XML params if present
                       // and otherwise the earlier value; there is no duplicate check here.
                       pars.AddRange(parameters);
                    }
                    break; 
                default:
                    // A form field is added only when no parameter of that name already exists, so
                    // query-string or XML values take precedence.
                    if (!pars.Exists(delegate(tordalor_av_action_value x) { return x.column_name.Equals(key, StringComparison.CurrentCultureIgnoreCase); }))
                    {
                        pars.Add(new tordalor_av_action_value(key.ToLower(), "S", request.Form[key]));
                    }
                    break; 
            }
        }

        // Replaces parameters with the combined list from the query string, the XML and the form.
        parameters = pars.ToArray();
    }

    public XmlRequestResolver(HttpContext context) 
    {
        try
        {
            //inicialize language
            _lang = Auxiliary.get_language(context, false);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(context.Request.InputStream);
            processData(xmlDoc);
        }
        catch (Exception ex)
        {
            Auxiliary.write_debug_message("XmlRequestResolver", "constructor(HttpContext)", "ERROR: " + ex.Message);
        }

    }

    public XmlRequestResolver(String data)
    {
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(data);
            processData(xmlDoc);
        }
        catch (Exception ex)
        {
            Auxiliary.write_debug_message("XmlRequestResolver", "contructor(string)", "ERROR: " + ex.Message);
        }    
    }

    /// <summary>
    /// Matches case-insensitively on the pair's first value and returns null when nothing matches.
    /// </summary>
    public Pair FindParam(string param)
    {
        if (!sorted)
        {
            this.Sort(new comparerFirst());
            sorted = true;
        }

        // Passes the bare string as the search key; comparerFirst accepts both strings and Pairs,
        // and a negative result means no match.
        int index = this.BinarySearch(param, (new comparerFirst()));
        if (index > -1)
        {
            return (Pair)(base[index]);
        }

        return null;
    }

    /// <summary>
    /// Reads by raw position without sorting, so an index points to a different pair after any name
    /// lookup has sorted the list. A negative index gives a converter over null.
    /// </summary>
    public xmlConverter this[int idx]
    {
        get
        {
            if (idx > -1)
            {
                return new xmlConverter(((Pair)base[idx]).Second.ToString());
            }
            else
            {
                return new xmlConverter(null);
            }
           

        }  
    }

    public xmlConverter this[string name]
    {
        get 
        {
            if (!sorted)
            {
                this.Sort(new comparerFirst());
                sorted = true;
            }

            //pokus se ho najit v radich
            int index = this.BinarySearch(name, (new comparerFirst()));
            if (index > -1)
            {
                return new xmlConverter(((Pair)base[index]).Second.ToString());
            }

            //pokus se ho najit v parametrech
            tordalor_av_action_value value = Array.Find(parameters, delegate(tordalor_av_action_value x) { return (x.column_name??"").Equals(name,StringComparison.CurrentCultureIgnoreCase); });
            if (value != null)
            {
                return new xmlConverter(value.asStringWithoutQuots);
            }

            //a nebo vrat prazdne
            return new xmlConverter(null);
        }
    }

    #region comparers
    /// <summary>
    /// Compares strings and Pairs by lowercased text, using Pair.First for pairs, so "Name" and
    /// "name" compare equal.
    /// </summary>
    private class comparerFirst : IComparer
    {
        public int Compare(Object x, Object y)
        {
            string sx = "";
            string sy = "";
            
            if (x is Pair)
            {
               sx = (x as Pair).First.ToString().ToLower();;
            }
            if (x is string)
            {
               sx = (x as string).ToLower();
            }
            if (y is Pair)
            {
               sy = (y as Pair).First.ToString().ToLower();
            }
            if (y is string)
            {
               sy = (y as string).ToLower();
            }

            if (sx != null)
            {
                return sx.CompareTo(sy);
            }
            else
            {
                return 0;
            }
        }
    }
    #endregion
}
