/*
 * Carries generated HTML together with a list of named code fragments and an optional error.
 * Fragments are kept as an ordered list of key/value pairs, not as a dictionary. Keys are compared
 * case-insensitively under the current culture: AddCode replaces a key, while ChainCode appends to
 * the value already stored under it. Every constructor goes through the parameterless one, so code
 * starts as an empty list.
 */
using System.Collections.Generic;
using DataInterfaces;

namespace DataInterfaces.Implementations
{
    /// <summary>
    /// třída pro předávání informací o vytvoření html
    /// </summary>
    public class HtmlCreateResult:IHtmlCreateResult
    {
        /// <summary>
        /// <see cref="IHtmlCreateResult.html"/>
        /// </summary>
        public string html
        {
            get { return _html; }
            set { _html = value; }
        }
        private string _html = null;

        /// <summary>
        /// <see cref="IHtmlCreateResult.code"/>
        /// </summary>
        public List<KeyValuePair<string, string>> code
        {
            get { return _code; }
            set { _code = value; }
        }
        private List<KeyValuePair<string, string>> _code = null;

        /// <summary>
        /// <see cref="IHtmlCreateResult.error"/>
        /// </summary>
        public System.Exception error
        {
            get { return _error; }
            set { _error = value; }
        }
        private System.Exception _error = null;

        /// <summary>
        /// The error constructor sets html to an empty string, while the other constructors leave
        /// it null unless a value is passed.
        /// </summary>
        public HtmlCreateResult(System.Exception error)
            : this()
        {
            this.error = error;
            this.html = string.Empty;
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        public HtmlCreateResult()
        {
            code = new List<KeyValuePair<string, string>>();
        }
        /// <summary>
        /// konstruktor s inicializaci zakladnich hodnot
        /// </summary>
        /// <param name="html"><see cref="IHtmlCreateResult.html"/></param>
        /// <param name="key"><see cref="IHtmlCreateResult.code"/></param>
        /// <param name="code"><see cref="IHtmlCreateResult.code"/></param>
        public HtmlCreateResult(string html, string key, string code)
            :this()
        {
            this.html = html;
            this.code.Add(new KeyValuePair<string,string>(key,code));
        }

        /// <summary>
        /// <see cref="IHtmlCreateResult.AddCode(string,string)"/>
        /// </summary>
        /// <param name="key"><see cref="IHtmlCreateResult.AddCode(string,string)"/></param>
        /// <param name="code"><see cref="IHtmlCreateResult.AddCode(string,string)"/></param>
        public void AddCode(string key, string code)
        {
            // Removes every entry whose key matches, then adds the new pair at the end. For
            // example, with [("js","a"),("body","b")], AddCode("JS","c") leaves
            // [("body","b"),("JS","c")].
            this.code.RemoveAll(x=>x.Key.Equals(key,System.StringComparison.CurrentCultureIgnoreCase));
            this.code.Add(new KeyValuePair<string,string>(key,code));
        }

        /// <summary>
        /// <see cref="IHtmlCreateResult.ChainCode(string,string)"/>
        /// </summary>
        /// <param name="key"><see cref="IHtmlCreateResult.ChainCode(string,string)"/></param>
        /// <param name="code"><see cref="IHtmlCreateResult.ChainCode(string,string)"/></param>
        public void ChainCode(string key, string code)
        {
            // Find returns a default pair with a null Key when nothing matches, and the
            // null-or-empty check below sends that case straight to a plain add.
            KeyValuePair<string, string> kvp = this.code.Find(x => x.Key.Equals(key, System.StringComparison.CurrentCultureIgnoreCase));
            if (!string.IsNullOrEmpty(kvp.Key))
            {
                if ((kvp.Key ?? "").Equals(key, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    string actual = kvp.Value;
                    // Joins the values with a comma unless the stored value is empty. For example,
                    // "a" chained with "b" gives "a,b", and the merged entry is moved to the end
                    // of the list under the key as passed to this call.
                    actual += (string.IsNullOrEmpty(actual) ? "" : ",") + code;
                    this.code.Remove(kvp);
                    this.code.Add(new KeyValuePair<string, string>(key, actual));
                    return;
                }
            }
            this.code.Add(new KeyValuePair<string, string>(key, code));
        }
    }
}
