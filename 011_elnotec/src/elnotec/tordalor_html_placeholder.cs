using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace elnotec
{
    /// <summary>
    /// Writes the html property as given, with no outer tag and no encoding.
    /// </summary>
    public class tordalor_html_placeholder : System.Web.UI.WebControls.WebControl
    {
        private string _html;

        [Description("ID vybraného QUERY")]
        public string html
        {
            get { return _html; }
            set { _html = value; }
        }
        /// <summary>
        /// Render the contents of the WebControl into the HtmlTextWriter
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // A null html writes nothing.
            writer.Write(html);
        }
    }
}
