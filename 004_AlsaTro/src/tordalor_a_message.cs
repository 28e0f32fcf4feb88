/*
 * Builds a client-side information dialog with up to three message lines. The text comes from XML
 * attributes or from the single-string constructor. When the dialog is rendered, a language entry
 * chosen by lang_id and the request language can override each line. Every line goes through
 * parameter substitution and then ObjConvertor.JSSafetyStringLB before it is placed in single
 * quotes.
 */
using System.Web;
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

public class tordalor_a_message : spsi_a_executable
{
    private string _lang_id;
    private string _message_1;
    private string _message_2;
    private string _message_3;

    public tordalor_a_message(XmlNode mBox)
    {
        // A node without attributes produces an empty message rather than an error.
        if (mBox.Attributes == null)
        {
            return;
        }

        foreach (XmlAttribute attribute in mBox.Attributes)
        {
            switch (attribute.Name.ToLower())
            {
                case "message1":
                    message_1 = attribute.Value;
                    break;
                case "message2":
                    message_2 = attribute.Value;
                    break;
                case "message3":
                    message_3 = attribute.Value;
                    break;
                case "langid":
                    _lang_id = attribute.Value;
                    break;
            }
        }
    }

    public string lang_id
    {
        get { return _lang_id; }
        set { _lang_id = value; }
    }


    public tordalor_a_message(string message)
    {
        message_1 = message;
    }

    public string message_1
    {
        get { return _message_1; }
        set { _message_1 = value; }
    }

    public string message_2
    {
        get { return _message_2; }
        set { _message_2 = value; }
    }

    public string message_3
    {
        get { return _message_3; }
        set { _message_3 = value; }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        // The request language, together with lang_id, selects the language entry, and the lookup
        // happens only when lang_id is set.
        string langid = Auxiliary.get_language(parameters);

        lang_item att = null;
        if (!string.IsNullOrEmpty(lang_id))
        {
            att = lang_settings.get_title(langid, lang_id);
        }

        // These locals hide the fields of the same name, so any override applies to this call only
        // and the configured text stays unchanged.
        string _message_1 = message_1;
        string _message_2 = message_2;
        string _message_3 = message_3;

        if (att != null)
        {
            // A line falls back to the configured text only where the entry holds null, so an
            // empty string in the entry still replaces the text.
            _message_1 = att.message1 ?? _message_1;
            _message_2 = att.message2 ?? _message_2;
            _message_3 = att.message3 ?? _message_3;
        }

        string message = "";
        message += string.Format("message1:'{0}'",
            ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(_message_1, parameters)));
        if (!string.IsNullOrEmpty(_message_2))
        {
            message += string.Format("{0}message2:'{1}'", (message != "") ? "," : "",
                ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(_message_2, parameters)));
        }
        if (!string.IsNullOrEmpty(_message_3))
        {
            message += string.Format("{0}message3:'{1}'", (message != "") ? "," : "",
                ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(_message_3, parameters)));
        }

        // Two lines A and B give show_dialog({message1:'A',message2:'B',buttons:['O'],type:'B'});
        // once escaped. The single button and the type are fixed here.
        return string.Format("show_dialog({{{0},buttons:['O'],type:'B'}});", message);
    }
}
