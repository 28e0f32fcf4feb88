using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

///<summary>
/// STRIKTNI ROZDÍLY VELKÝCH A MALÝCH PÍSMEN ***
//Všechna jména POUŽITÁ VŠUDE z TITULŮ (titles.xml) piš jen malým písmenem! (title, tooltip, atd..)
//Prostě umístění do kolekce probíhá pouze pomocí malých písmen.
///</summary>

#region RIZENI LANGUAGE ELEMENTU
namespace GalsaVia.language
{
    /// <summary>
    /// Jméno elementu v XML
    /// </summary>
    internal class XmlNameAttribute : Attribute
    {
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public XmlNameAttribute()
        {
        }
        /// <summary>
        /// Jméno elementu v XML
        /// </summary>
        /// <param name="name">Jméno</param>
        public XmlNameAttribute(string name)
        {
            this.name = name;
        }
    }
    /// <summary>
    /// Element nebude z XML načten!
    /// </summary>
    internal class UnProcessableAttribute : Attribute
    {
        public UnProcessableAttribute()
        {
        }
    }
}
#endregion

/// <summary>
/// Pole a vlastnosti jednoho tituliku (název, tooltip, comment...) – odpovídá jedné celé jazykové variantě v XML souboru!
/// </summary>
public class lang_item
{
    private string _language;
    private string _title;
    private string _tooltip;
    private string _required_text;
    private string _message1;
    private string _message2;
    private string _message3;
    private string _comment;
    private string _second_title;
    private string _title_ok;
    private string _title_storno;
    private string _placeholder;


    #region RIZENI LANGUAGE ELEMENTU
    ///<summary>Jazyk titulku (název elementu jazykové varianty v XML)</summary>
    [GalsaVia.language.UnProcessable]
    public string language
    {
        get { return _language; }
        set { _language = value; }
    }

    ///<summary>Jazyková verze XML title</summary>
    public string title
    {
        get { return _title; }
        set { _title = value; }
    }
    ///<summary>Jazyková verze XML tooltip</summary>
    public string tooltip
    {
        get { return _tooltip; }
        set { _tooltip = value; }
    }
    ///<summary>Jazyková verze XML required</summary>
    [GalsaVia.language.XmlNameAttribute("required")]
    public string required_text
    {
        get { return _required_text; }
        set { _required_text = value; }
    }

    ///<summary>Jazyková verze XML message1</summary>
    public string message1
    {
        get { return _message1; }
        set { _message1 = value; }
    }
    ///<summary>Jazyková verze XML message2</summary>
    public string message2
    {
        get { return _message2; }
        set { _message2 = value; }
    }
    ///<summary>Jazyková verze XML message3</summary>
    public string message3
    {
        get { return _message3; }
        set { _message3 = value; }
    }

    ///<summary>Jazyková verze XML comment</summary>
    public string comment
    {
        get { return _comment; }
        set { _comment = value; }
    }
    ///<summary>Jazyková verze XML second_title</summary>
    [GalsaVia.language.XmlNameAttribute("secondTitle")]
    public string second_title
    {
        get { return _second_title; }
        set { _second_title = value; }
    }

    ///<summary>Jazyková verze XML title_ok</summary>
    [GalsaVia.language.XmlNameAttribute("titleOK")]
    public string title_ok
    {
        get { return _title_ok; }
        set { _title_ok = value; }
    }
    ///<summary>Jazyková verze XML title_storno</summary>
    [GalsaVia.language.XmlNameAttribute("titleStorno")]
    public string title_storno
    {
        get { return _title_storno; }
        set { _title_storno = value; }
    }
    ///<summary>Jazyková verze XML placeholder</summary>
    public string placeholder
    {
        get { return _placeholder; }
        set { _placeholder = value; }
    }
    #endregion

    /// <summary>
    /// Konstruktor pro interní načítání titulků
    /// </summary>
    /// <param name="language">Jazyk titulku atributu</param>
    public lang_item(string language)
    {
        this.language = language;
    }

    /// <summary>
    /// Konstruktor , načte titulky z XmlNode
    /// </summary>
    /// <param name="language">Jazyk titulku atributu</param>
    /// <param name="lang">Načítaný element.</param>
    public lang_item(string language, XmlNode lang)
        : this(language)
    {
        for (XmlNode row = lang.FirstChild; row != null; row = row.NextSibling)
        {
            if (row.NodeType == XmlNodeType.Element)
            {
                // Element names are matched case-insensitively, so titleOK and titleok both fill
                // title_ok. Unknown elements are ignored.
                switch (row.Name.ToLower())
                {
                    case "title":
                        _title = get_cdata_section(row);
                        break;
                    case "tooltip":
                        _tooltip = get_cdata_section(row);
                        break;
                    case "comment":
                        _comment = get_cdata_section(row);
                        break;
                    case "message1":
                        _message1 = get_cdata_section(row);
                        break;
                    case "message2":
                        _message2 = get_cdata_section(row);
                        break;
                    case "message3":
                        _message3 = get_cdata_section(row);
                        break;
                    case "secondtitle":
                        _second_title = get_cdata_section(row);
                        break;
                    case "titleok":
                        _title_ok = get_cdata_section(row);
                        break;
                    case "titlestorno":
                        _title_storno = get_cdata_section(row);
                        break;
                    case "required":
                        _required_text = get_cdata_section(row);
                        break;
                    case "placeholder":
                        _placeholder = get_cdata_section(row);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Získání textu z CDATA sekce.
    /// </summary>
    /// <param name="cData">Prvek XML.</param>
    /// <returns>Vrací string.</returns>
    private string get_cdata_section(XmlNode cData)
    {
        if (cData.HasChildNodes)
        {
            for (XmlNode item = cData.FirstChild; item != null; item = item.NextSibling)
            {
                // The first CDATA child wins over any other text in the element; without CDATA,
                // all inner text is used.
                if (item is XmlCDataSection) return (item as XmlCDataSection).Value ?? "";
            }
        }
        return cData.InnerText;
    }

    /// <summary>
    /// Vrací XML jedné jazykové varianty titulku
    /// </summary>
    public string get_xml_data()
    {
        StringBuilder ret = new StringBuilder();

        // The language name becomes the element name, lowercased to match how read_title stores
        // it.
        ret.AppendFormat("\t\t<{0}>", language.ToLower());
        // Reflection takes every public property; language is skipped by UnProcessable and the
        // rest use XmlName when present, otherwise the property name.
        PropertyInfo[] props = GetType().GetProperties();
        foreach (PropertyInfo prop in props)
        {
            string propName = prop.Name;
            object[] myAttrs = prop.GetCustomAttributes(false);
            if (myAttrs.Length > 0)
            {
                bool process = true;
                foreach (object item in myAttrs)
                {
                    if (item is GalsaVia.language.UnProcessableAttribute) process = false;
                    if (item is GalsaVia.language.XmlNameAttribute) propName = (item as GalsaVia.language.XmlNameAttribute).name;
                }
                if (!process) continue;
            }
            object val = prop.GetValue(this, null);
            // Null values are left out entirely. Values are written as escaped XML text, without
            // CDATA.
            if (val != null) ret.AppendFormat("<{0}>{1}</{0}>", propName, System.Security.SecurityElement.Escape(val.ToString()));
        }

        ret.AppendFormat("</{0}>", language.ToLower());
        return ret.ToString();
    }

}

/// <summary>
/// Získání a uchování všech jazykových variant titulků pro aplikaci. Jedná se o singleton.
/// </summary>
public class lang_settings
{
    private DateTime last_file_write = DateTime.MinValue;
    private Exception _last_error;
    private string _file_name = "";
    private Hashtable _titles;
    private List<string> _title_list = new List<string>();
    private string _default_language = "cze";

    /// <summary>
    /// Chyba posledního načítání.
    /// </summary>
    public Exception last_error
    {
        get { return _last_error; }
    }

    /// <summary>
    /// Seznam identifikátorů titulků (v názvech se nerozlišují malé a velké znaky). Každý identifikátor je zastoupen v každé jazykové variantě.
    /// </summary>
    public static string[] title_list()
    {
        // Returns a copy, so callers cannot change the internal list.
        return instance._title_list.ToArray();
    }


    /// <summary>
    /// Přidá jazykové varianty titulku s daným identifikátorem
    /// </summary>
    public static void append_language(string lang_id, lang_item[] items)
    {
        // Writes into the current table; a later refresh after a file change replaces it and drops
        // the appended entries.
        lock (lock_object)
        {
            string id = lang_id;
            if (!instance._title_list.Contains(id)) instance._title_list.Add(id);
            foreach (lang_item item in items)
            {
                // Keys use the language exactly as given on each item and the id exactly as
                // passed, with no lowercasing. Hashtable.Add throws ArgumentException on a
                // duplicate key, so appending the same id and language twice fails partway and
                // leaves the earlier items of the array in place.
                instance._titles.Add(string.Format("{0}_{1}", item.language, id), item);
            }
        }
    }

    public lang_settings()
    {
        _titles = new Hashtable();
    }

    ///<summary>
    ///Získání instance. Pokud se změnila verze XML, načte jí.
    ///</summary>
    public static lang_settings get_instance(string file_name)
    {
        refresh(file_name);
        return instance;
    }

    ///<summary>
    ///Aktualizace načtených jazykových titulků
    ///</summary>
    public static void refresh(string file_name)
    {
        if (!File.Exists(file_name))
        {
            // A missing file leaves the cached titles untouched and only records the error.
            instance._last_error = new FileNotFoundException("Soubor " + file_name + " nenalezen!");
            return;
        }
        // Unlocked fast path for the common case where the file is unchanged; the check is
        // repeated under the lock so only one thread reloads.
        if (File.GetLastWriteTime(file_name) == instance.last_file_write) return;
        lock (lock_object)
        {
            if (File.GetLastWriteTime(file_name) == instance.last_file_write) return;

            instance._file_name = file_name;
            Hashtable titles = new Hashtable();
            List<string> title_list = new List<string>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(instance._file_name);
                // If the root element is not named titles, root is null and the
                // NullReferenceException is caught below as last_error.
                XmlNode root = doc["titles"];
                if (root.Attributes != null)
                {
                    foreach (XmlAttribute item in root.Attributes)
                    {
                        switch (item.Name)
                        {
                            case "defaultLanguage":
                                // A defaultLanguage attribute overrides the default; without one,
                                // the value from an earlier load or the setter stays.
                                instance._default_language = item.Value;
                                break;
                        }
                    }
                }
                for (XmlNode row = root.FirstChild; row != null; row = row.NextSibling)
                {
                    XmlNodeType node_type = row.NodeType;
                    if (node_type != XmlNodeType.Element) continue;
                    switch (row.Name.ToLower())
                    {
                        case "title":
                            read_title(title_list, titles, row);
                            break;
                    }
                }
                // The new list and table are swapped in only after the entire file parsed, so
                // readers never see a half-filled set.
                instance._last_error = null;
                instance._title_list = title_list;
                instance._titles = titles;
            }
            catch (Exception ex)
            {
                instance._last_error = ex;
            }
            // The timestamp is recorded even after a failure, so a broken file is not parsed again
            // until it is written once more; last_error keeps the exception meanwhile.
            instance.last_file_write = File.GetLastWriteTime(file_name);
        }
    }

    private static void read_title(List<string> title_list, Hashtable titles, XmlNode title)
    {
        // A title element without a name attribute throws NullReferenceException, which aborts the
        // whole reload.
        string id = title.Attributes["name"].Value;
        if (!title_list.Contains(id)) title_list.Add(id);
        for (XmlNode row = title.FirstChild; row != null; row = row.NextSibling)
        {
            // Only element children become items; comments and other nodes are skipped.
            if (row.NodeType != XmlNodeType.Element) continue;
            lang_item item = new lang_item(row.Name.ToLower(), row);
            // The key is "<language>_<id>", for example "cze_save" for a title named save with a
            // cze child. A second child with the same language under one title, or a repeated
            // title name, makes Add throw, and the whole reload then keeps the previous data.
            titles.Add(string.Format("{0}_{1}", item.language, id), item);
        }
    }


    private static object lock_object = new object();
    /// <summary>
    /// One shared instance; the public constructor does not replace it.
    /// </summary>
    private static lang_settings instance = new lang_settings();

    /// <summary>
    /// Search the title by the title id and the used language.
    /// </summary>
    /// <param name="lang">ID of the user selected LANGUAGE.</param>
    /// <param name="id">ID of the title (Textstring ID).</param>
    /// <returns>The title, or null if it is not found.</returns>
    public static lang_item get_title(string lang, string id)
    {
        // The key is lowercased as a whole, so it only matches entries stored with a lowercase
        // title id. read_title lowercases the language but keeps the name attribute as written, so
        // an id containing capitals in the XML can never be found here.
        string ind_choice = string.Format("{0}_{1}", lang, id).ToLower();
        // Returns null when the language is missing; falling back to default_language is up to the
        // caller.
        if (!instance._titles.ContainsKey(ind_choice)) return null;
        return instance._titles[ind_choice] as lang_item;
    }

    /// <summary>
    /// Výchozí jazyk, v případě pokud požadovaný jazyk nenajdu. Výchozí je čeština (cze).
    /// </summary>
    public static string default_language
    {
        get { return instance._default_language; }
        set { instance._default_language = value; }
    }
}
