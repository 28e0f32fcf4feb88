/*
 * Carries the settings of an email-sending action. The constructor reads them from XML attributes
 * into string properties: select texts, column names, and a repository file name and path. It also
 * sets an asynchronous flag that starts as true. javascript passes only the action name to the
 * client function; every other setting stays on this object as a property.
 */
using System;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_send_email : spsi_a_executable
{
    #region members

    private tordalor_a_action _action;
    private string _column_for_body;
    private string _column_for_reply_to;
    private string _column_for_recipient;
    private string _column_for_subject;
    private string _select_for_email;
    private string _select_for_attachment;
    private string _column_for_file_bytes;
    private string _column_for_file_name;
    private string _column_for_sender;
    private string _repository_file_name;
    private string _repository_path;

    public tordalor_a_action action
    {
        get { return _action; }
        set { _action = value; }
    }

    public string column_for_body
    {
        get { return _column_for_body; }
        set { _column_for_body = value; }
    }

    public string column_for_reply_to
    {
        get { return _column_for_reply_to; }
        set { _column_for_reply_to = value; }
    }

    public string column_for_recipient
    {
        get { return _column_for_recipient; }
        set { _column_for_recipient = value; }
    }

    public string column_for_subject
    {
        get { return _column_for_subject; }
        set { _column_for_subject = value; }
    }

    public string select_for_email
    {
        get { return _select_for_email; }
        set { _select_for_email = value; }
    }

    public string select_for_attachment
    {
        get { return _select_for_attachment; }
        set { _select_for_attachment = value; }
    }

    public string column_for_file_bytes
    {
        get { return _column_for_file_bytes; }
        set { _column_for_file_bytes = value; }
    }

    public string column_for_file_name
    {
        get { return _column_for_file_name; }
        set { _column_for_file_name = value; }
    }

    /// <summary>
    /// The flag starts as true, so a node without the asynchronous attribute leaves it set.
    /// </summary>
    private bool _asynchronous = true; 

    #endregion

    public bool asynchronous
    {
        get { return _asynchronous; }
        set { _asynchronous = value; }
    }

    public string column_for_sender
    {
        get { return _column_for_sender; }
        set { _column_for_sender = value; }
    }

    public string repository_file_name
    {
        get { return _repository_file_name; }
        set { _repository_file_name = value; }
    }

    public string repository_path
    {
        get { return _repository_path; }
        set { _repository_path = value; }
    }

    public tordalor_a_send_email(XmlNode email, tordalor_a_action action)
    {                
        // The action is stored before the attributes are read, and the constructor needs it for
        // javascript later.
        this.action = action;

        // A node with no attributes makes this foreach throw. Matching ignores case, and names not
        // listed here are ignored.
        foreach (XmlAttribute attr in email.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "columnnameforbody":
                    column_for_body = attr.Value;
                    break;
                case "columnnameforrecipient":
                // Both the singular and the plural attribute name set the recipient column.
                case "columnnameforrecipients":
                    column_for_recipient = attr.Value;
                    break;
                case "columnnameforsender":
                    column_for_sender = attr.Value;
                    break;
                case "columnnameforsubject":
                    column_for_subject = attr.Value;
                    break;
                case "columnnameforfilebytes":
                    column_for_file_bytes = attr.Value;
                    break;
                case "columnnameforfilename":
                    column_for_file_name = attr.Value;
                    break;
                case "columnnameforreplyto":
                    column_for_reply_to = attr.Value;
                    break;
                case "repositoryfilename":
                    repository_file_name = attr.Value;
                    break;
                case "repositorypath":
                    repository_path = attr.Value;
                    break;
                case "selectforemail":
                    select_for_email = attr.Value;
                    break;
                case "selectforattachment":
                    select_for_attachment = attr.Value;
                    break;
                case "asynchronous":
                    // bool.TryParse writes false when parsing fails, so a value such as "yes" or
                    // "1" clears the flag instead of keeping the default true. "True" and "FALSE"
                    // parse without regard to case.
                    bool.TryParse(attr.Value, out _asynchronous);
                    break;
            }
        }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        // Action "mail" gives top.send_email('mail');.
        return string.Format("top.send_email('{0}');", action.name);
    }
}
