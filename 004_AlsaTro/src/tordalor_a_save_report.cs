/*
 * Holds the settings of a report-saving action, read from XML attributes, and emits the client
 * call that starts it. Only the report name and the action name reach the script; the blob and
 * foreign key settings remain on the object as properties.
 */
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_save_report : spsi_a_executable
{
    private tordalor_a_action _action;
    private string _report_name;
    private string _blob_name;
    private string _foreign_key_value;
    private string _foreign_key_name;

    public tordalor_a_save_report(XmlNode upload, tordalor_a_action action)
    {
        this.action = action;

        // A node with no attributes makes this foreach throw. The attributes foreignkey and
        // foreignkeyname both set foreign_key_name, and the later one wins.
        foreach (XmlAttribute attr in upload.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "reportname":
                    report_name = attr.Value;
                    break;
                case "blobname":
                    blob_name = attr.Value;
                    break;
                case "foreignkeyname":
                case "foreignkey":
                    foreign_key_name = attr.Value;
                    break;
                case "foreignkeyvalue":
                    foreign_key_value = attr.Value;
                    break;
            }
        }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        // Report "inv" with action "save" gives top.save_report({report:'inv',action:'save'});.
        return string.Format("top.save_report({{report:'{0}',action:'{1}'}});", report_name, action.name);
    }

    public tordalor_a_action action
    {
        get { return _action; }
        set { _action = value; }
    }

    public string report_name
    {
        get { return _report_name; }
        set { _report_name = value; }
    }

    public string blob_name
    {
        get { return _blob_name; }
        set { _blob_name = value; }
    }

    public string foreign_key_value
    {
        get { return _foreign_key_value; }
        set { _foreign_key_value = value; }
    }

    public string foreign_key_name
    {
        get { return _foreign_key_name; }
        set { _foreign_key_name = value; }
    }
}
