using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using elnotec.common_classes;
using elnotec.common_classes.setting;

namespace elnotec
{
    public class UseRoleControl : System.Web.UI.WebControls.WebControl
    {
        private List<ws_user_role> _available_user_roles = new List<ws_user_role>();
        private ws_user_role user_role()
        {
            ws_user_role ret=null;
            try
            {
                // Find returns null when no role matches; a role with a null name throws, and the
                // empty catch turns that into null too.
                ret = this._available_user_roles.Find(x => x.name.Equals(this.active_role, StringComparison.CurrentCultureIgnoreCase));
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Defaultní role kterou používá, což nemusí být vždy role kterou má nastavenou uživatel
        /// </summary>
        private string _active_role = null;
        public string active_role { get { return this._active_role; } set { this._active_role = value; } }

        /// <summary>
        /// Nastavi protože uživatel je oprávněn na několik rolí najednou, jaké je jeho active_role
        /// </summary>
        /// <param name="all_roles">objekt reprezentující definované role</param>
        /// <param name="user_roles">pole názvů rolí, které uživatel má definované</param>
        /// <param name="selected_role">Rola, která lze nahradit Shield parametrem ur pokud uživatel nemá toto role povoleno - použije se první uvedené</param>
        /// <returns>Podle parametrů určí která je default pro uživatele roli</returns>
        public ws_user_role SetActiveRole(ws_setting_roles all_roles,string[] user_roles,string selected_role)
        {
            bool contains_actual_role = false;
            foreach (string tmp in user_roles)
            {
                ws_user_role role=all_roles[tmp];
                if (role != null)
                {
                    this._available_user_roles.Add(all_roles[tmp]);
                    // Once a role matching selected_role is seen, the flag stays true.
                    contains_actual_role = !contains_actual_role ? tmp.Equals(selected_role,StringComparison.CurrentCultureIgnoreCase) : true;
                }
            }
            // When the user does not have selected_role, the first listed name is used even if it
            // is not defined, and then no role is found.
            this.active_role = contains_actual_role ? selected_role : user_roles[0];
            return user_role();
        }
        string _liSelectedStyle = "selected";
        /// <summary>
        /// Název Css stylu pro zvolenou roli
        /// </summary>
        public string liSelectedStyle { get { return this._liSelectedStyle; } set { this._liSelectedStyle = value; } }
        string _liNormalStyle = "normal";
        /// <summary>
        /// Název Css stylu pro běžný prvek role
        /// </summary>
        public string liNormalStyle { get { return this._liNormalStyle; } set { this._liNormalStyle = value; } }

        /// <summary>
        /// Writes the role list as links; the active role has no href, and the others go to
        /// overview.aspx with their name as the ur value, so picking one reloads with that role.
        /// </summary>
        public string create_roles()
        {
            StringBuilder ret = new StringBuilder("<div ");
            ret.AppendFormat("id =\"{0}\" class=\"{1}\"",this.ClientID,this.CssClass);
            if (!string.IsNullOrEmpty(this.Style.Value))
                ret.AppendFormat(" style=\"{0}\"",this.Style.Value);
            ret.Append("><ul>");
            // Roles are listed in the order they were added in SetActiveRole.
            foreach (ws_user_role tmp in this._available_user_roles)
            {
                if (tmp == null)
                    continue;
                bool selected=tmp.name.Equals(this.active_role,StringComparison.CurrentCultureIgnoreCase);
                ret.AppendFormat("<li class=\"{0}\" ><a class=\"{1}\"{2}>{3}</a></li>",
                    selected ? this.liSelectedStyle : this.liNormalStyle,
                    tmp.css,selected ? "" : string.Format(" href=\"overview.aspx?ur={0}\"",tmp.name),ObjConvertor.JSSafetyString(tmp.title));
            }
            ret.Append("</ul></div>");
            return ret.ToString();
        }
        /// <summary>
        /// Render the contents of the WebControl into the HtmlTextWriter
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(create_roles());
            base.Render(writer);
        }
    }
}
