/*
 * Configures a download from a repository. The constructor reads the file and path attributes of
 * an XML node, and javascript emits a client call that carries only the action name.
 */
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_file_from_repository : spsi_a_executable
{
    private tordalor_a_action _action;
    private string _path;
    private string _file;

    public tordalor_a_action action
    {
        get { return _action; }
        set { _action = value; }
    }

    public string path
    {
        get { return _path; }
        set { _path = value; }
    }

    public string file
    {
        get { return _file; }
        set { _file = value; }
    }

    public tordalor_a_file_from_repository(XmlNode repository, tordalor_a_action action)
    {
        this.action = action;

        // A node with no attributes makes this foreach throw. Attribute names are matched without
        // regard to case.
        foreach (XmlAttribute attr in repository.Attributes)
        {
            switch (attr.Name.ToLower())
            {
                case "file":
                    file = attr.Value;
                    break;
                case "path":
                    path = attr.Value;
                    break;
            }
        }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        // Doubled braces produce literal ones, so action "dl" yields
        // top.download_from_repository({run:'dl'});. file and path are not part of the script.
        return string.Format("top.download_from_repository({{run:'{0}'}});", action.name);
    }
}
