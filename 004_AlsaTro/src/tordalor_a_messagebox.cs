/*
 * Describes a configurable dialog box and renders it as a show_dialog call. Settings come from XML
 * attributes or from the title/message constructors. At render time a language entry can replace
 * the title and the message lines, and the texts and click handlers go through parameter
 * substitution and escaping before they are quoted. The result is one object literal. lang,
 * message1, title, type and zindex are always present; the other keys appear only when their
 * values are set.
 */
using System.Xml;
using DataInterfaces.Data;
using AlsaTro.Components;

/// <summary>
///     Summary description for tordalor_a_messagebox
/// </summary>
public class tordalor_a_messagebox : spsi_a_executable
{
    private string _lang_id;
    private bool _call_on_top;
    private string _title;
    private string _message_1;
    private string _message_2;
    private string _message_3;
    /// <summary>
    /// The defaults are one button code, O, and type E. They apply when the node or constructor
    /// does not supply other values.
    /// </summary>
    private string _buttons = "O";
    private string _type = "E";
    private string _okclick;
    private string _yesclick;
    private string _noclick;

    public tordalor_a_messagebox(XmlNode mBox)
    {
        // A node without attributes keeps these defaults and leaves all the texts null.
        if (mBox.Attributes == null)
        {
            return;
        }

        foreach (XmlAttribute attribute in mBox.Attributes)
        {
            switch (attribute.Name.ToLower())
            {
                case "title":
                    title = attribute.Value;
                    break;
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
                case "type":
                // type and icon are synonyms. If both are present, the one that comes later in the
                // attribute collection wins.
                case "icon":
                    type = attribute.Value;
                    break;
                case "buttons":
                    buttons = attribute.Value;
                    break;
                case "okclick":
                    okclick = attribute.Value;
                    break;
                case "yesclick":
                    yesclick = attribute.Value;
                    break;
                case "noclick":
                    noclick = attribute.Value;
                    break;
            }
        }
    }

    public string lang_id
    {
        get { return _lang_id; }
        set { _lang_id = value; }
    }

    //Zobrazit okno na top stransce místo na right
    public bool call_on_top
    {
        // This flag is set only through the property. None of the constructors assigns it, so it
        // stays false unless a caller sets it.
        get { return _call_on_top; }
        set { _call_on_top = value; }
    }


    public tordalor_a_messagebox(string title, string message)
    {
        message_1 = message;
        this.title = title;
    }

    /// <summary>
    /// Chains to the two-argument constructor first, so title and message_1 are set before buttons
    /// and type replace the defaults.
    /// </summary>
    public tordalor_a_messagebox(string title, string message, string buttons, string type) : this(title, message)
    {
        this.buttons = buttons;
        this.type = type;
    }

    public string title
    {
        get { return _title; }
        set { _title = value; }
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

    public string buttons
    {
        get { return _buttons; }
        set { _buttons = value; }
    }

    public string type
    {
        get { return _type; }
        set { _type = value; }
    }

    public string okclick
    {
        get { return _okclick; }
        set { _okclick = value; }
    }

    public string yesclick
    {
        get { return _yesclick; }
        set { _yesclick = value; }
    }

    public string noclick
    {
        get { return _noclick; }
        set { _noclick = value; }
    }

    public string javascript(IDatabaseParameters parameters)
    {
        string message = "";

        string langid = Auxiliary.get_language(parameters);

        lang_item att = null;
        if (!string.IsNullOrEmpty(lang_id))
        {
            att = lang_settings.get_title(langid, lang_id);
        }

        string _message_1 = message_1;
        string _message_2 = message_2;
        string _message_3 = message_3;
        string _title = title;

        if (att != null)
        {
            _message_1 = att.message1 ?? _message_1;
            _message_2 = att.message2 ?? _message_2;
            _message_3 = att.message3 ?? _message_3;
            // The title is overridden the same way as the lines: a null title in the entry keeps
            // the configured one.
            _title = att.title ?? _title;
        }

        // Placeholder {1} puts the language first, giving lang:'<language>',message1:'...'.
        message += string.Format("lang:'{1}',message1:'{0}'",
            ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(_message_1, parameters)), langid);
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

        message += string.Format("{0}title:'{1}'", (message != "") ? "," : "",
            ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(_title, parameters)));
        // type is inserted as configured, without parameter substitution.
        message += string.Format("{0}type:'{1}'", (message != "") ? "," : "", type);
        if (!string.IsNullOrEmpty(buttons))
        {
            string buttonsx = "";
            // Button codes can be separated by commas or semicolons, and empty entries are
            // dropped, so "Y;N,," becomes 'Y','N'. An empty buttons string leaves out the buttons
            // key entirely.
            foreach (string s in buttons.Split(new[] {',', ';'}, System.StringSplitOptions.RemoveEmptyEntries))
            {
                buttonsx += string.Format("{0}'{1}'", (buttonsx != "") ? "," : "", s);
            }

            message += string.Format("{0}buttons:[{1}]", (message != "") ? "," : "", buttonsx);
        }
        if (!string.IsNullOrEmpty(okclick))
        {
            // Each click handler becomes an ok_click, yes_click or no_click key and is substituted
            // and escaped like the texts.
            message += string.Format("{0}ok_click:'{1}'", (message != "") ? "," : "",
                ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(okclick, parameters)));
        }

        if (!string.IsNullOrEmpty(yesclick))
        {
            message += string.Format("{0}yes_click:'{1}'", (message != "") ? "," : "",
                ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(yesclick, parameters)));
        }

        if (!string.IsNullOrEmpty(noclick))
        {
            message += string.Format("{0}no_click:'{1}'", (message != "") ? "," : "",
                ObjConvertor.JSSafetyStringLB(Auxiliary.replace_params_in_string(noclick, parameters)));
        }

        // zindex is always appended last, with the fixed value 510.
        message += string.Format("{0}zindex:510", (message != "") ? "," : "");

        // The defaults with title T and message M render
        // show_dialog({lang:'<language>',message1:'M',title:'T',type:'E',buttons:['O'],zindex:510});.
        // When call_on_top is true, the call is prefixed with top..
        return string.Format("{1}show_dialog({{{0}}});", message, (_call_on_top) ? "top." : "");
    }
}
