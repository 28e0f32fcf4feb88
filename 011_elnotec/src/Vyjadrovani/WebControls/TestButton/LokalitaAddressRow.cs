/*
 * Web control that renders one table row with two cells, a caption and a value. All five
 * properties are stored in ViewState, so values set once survive postbacks, and RenderContents
 * reads them when the row is written. The value cell's span carries object_name as its id.
 */
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using GalsaVia.language;
using AlsaTro.Authentication;
using AlsaTro.Resouces;

namespace Vyjadrovani.WebControls.TestButton
{
    /// <summary>
    /// row for address
    /// </summary>
    public class LokalitaAddressRow : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// client id of data bind object
        /// </summary>
        [Category("Misc")]
        [DefaultValue("")]
        [Description("Client ID of requested element")]
        public string object_name
        {
            get
            {
                // A missing ViewState entry and an empty one both read as string.Empty, so this
                // getter never returns null. The other four properties follow the same rule.
                if (this.ViewState["object_name"] != null)
                {
                    string val = (string)this.ViewState["object_name"];

                    return string.IsNullOrEmpty(val) ? string.Empty : val;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["object_name"] = value;
            }
        }

        /// <summary>
        /// default server value for object
        /// </summary>
        [Bindable(true)]
        [Category("Misc")]
        [DefaultValue("")]
        [Description("Defalut server value for element")]
        public string object_value
        {
            get
            {
                if (this.ViewState["object_value"] != null)
                {
                    string val = (string)this.ViewState["object_value"];

                    return string.IsNullOrEmpty(val) ? string.Empty : val;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["object_value"] = value;
            }
        }

        /// <summary>
        /// caption of row 
        /// </summary>
        [Bindable(true)]
        [Category("Misc")]
        [DefaultValue("")]
        public string label
        {
            get
            {
                if (this.ViewState["label"] != null)
                {
                    string val = (string)this.ViewState["label"];

                    return string.IsNullOrEmpty(val) ? string.Empty : val;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["label"] = value;
            }
        }

        /// <summary>
        /// css of label
        /// </summary>
        [Category("CSS")]
        [DefaultValue("")]
        public string label_css
        {
            get
            {
                if (this.ViewState["label_css"] != null)
                {
                    string val = (string)this.ViewState["label_css"];

                    return string.IsNullOrEmpty(val) ? string.Empty : val;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["label_css"] = value;
            }
        }

        /// <summary>
        /// css of value
        /// </summary>
        [Category("CSS")]
        [DefaultValue("")]
        public string value_css
        {
            get
            {
                if (this.ViewState["value_css"] != null)
                {
                    string val = (string)this.ViewState["value_css"];

                    return string.IsNullOrEmpty(val) ? string.Empty : val;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["value_css"] = value;
            }
        }

        /// <summary>
        /// The control is rendered as a TR (Table Row) tag.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            // With Tr as the tag, the control produces a bare row, which is valid HTML only inside
            // a table. The base class puts the control's own attributes on that <tr>.
            get { return HtmlTextWriterTag.Tr; }
        }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            StringBuilder formString = new StringBuilder();

            // The label text is HTML-encoded, and the class attribute is added only when label_css
            // is set. Label "A & B" with no CSS renders <td align="left"><span>A &amp;
            // B</span></td>.
            formString.AppendFormat("<td{1} align=\"left\"><span>{0}</span></td>", HttpUtility.HtmlEncode(label), (string.IsNullOrEmpty(label_css) ? "" : string.Format(" class=\"{0}\"", label_css)));


            // object_name becomes the span id as given, so an empty name still writes id="".
            // object_value is HTML-encoded, and value_css, when set, becomes the cell's class.
            formString.AppendFormat("<td{2} align=\"left\" style=\"overflow-y:hidden\"><span id=\"{0}\">{1}</span></td>", object_name, HttpUtility.HtmlEncode(object_value), (string.IsNullOrEmpty(value_css) ? "" : string.Format(" class=\"{0}\"", value_css)));

            writer.Write(formString.ToString());
            // The two cells are written first, and any child controls follow them inside the same
            // row.
            base.RenderContents(writer);
        }
    }
}
