/*
 * Renders the titles and comments of a folder's descendants as nested HTML bullet lists, recursing
 * through each folder's children. The starting folder only opens the outer list and is not listed
 * itself, and empty folders are left out along with everything below them.
 */
using System;
using DataInterfaces.Enums;
using DataInterfaces.Data;

public class ws_subfolder_comments
{
    private DataInterfaces.Folders.IRoleFolder _folder;
    public DataInterfaces.Folders.IRoleFolder folder { get { return _folder; } set { _folder = value; } }
	public ws_subfolder_comments(DataInterfaces.Folders.IRoleFolder folder)
	{
        this.folder = folder;
	}
    public string get_comments(string lang)
    {
        return string.Format("<div class=\"folder_comment_container\">{0}</div>", _get_child_folder_html(new DataInterfaces.Folders.IRoleFolder[] { folder }, lang, true));
    }
    /// <summary>
    /// Swaps quotes and angle brackets for entities and line breaks for &lt;br /&gt;; \r\n is
    /// replaced before lone \r and \n, so one Windows line break gives one &lt;br /&gt;, not two.
    /// </summary>
    private string get_safety_html_txt(string input)
    {
        return input.Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;")
            .Replace("\r\n", "<br />")
            .Replace("\r", "<br />")
            .Replace("\n", "<br />");
    }
    /// <summary>
    /// A root with child A (comment x) whose child is B gives &lt;ul&gt;&lt;li&gt;A - x&lt;br
    /// /&gt;&lt;ul&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;&lt;/li&gt;&lt;/ul&gt;, each ul carrying the
    /// folder_comment class.
    /// </summary>
    private string _get_child_folder_html(DataInterfaces.Folders.IRoleFolder[] fldrs, string lang, bool first)
    {
        string ret = string.Empty;
        foreach (DataInterfaces.Folders.IRoleFolder f in fldrs)
            if (!f.empty)
            {
                //this is not apsolutely first cicle
                if (!first)
                    // no comment
                    ret += string.IsNullOrEmpty(f.get_comment(lang)) ? string.Format("<li>{0}", get_safety_html_txt(f.get_title(lang)))
                    : string.Format("<li>{0} - {1}", get_safety_html_txt(f.get_title(lang)), get_safety_html_txt(f.get_comment(lang)));

                // has child folder
                if (f.has_childs)
                {
                    // no line feed on the first node
                    ret += first ? "" : "<br />";
                    ret += "<ul class=\"folder_comment\" type=\"disc\">";
                    ret += _get_child_folder_html(f.folders, lang, false);
                    ret += "</ul>";
                }
                // clode node li tag
                if (!first)
                    ret += "</li>";
            }
        return ret;
    }
}
