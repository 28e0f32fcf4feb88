/*
 * Renders a container as a div whose inner content is built from its child controls, each called
 * with the same action, data row, name map and parameters. The children's prepared results are
 * merged into one prepared window in array order. The accumulated html is then wrapped with the
 * panel's own id, class, style, maxlength and tooltip attributes from the base class.
 */
using System;
using System.Xml;
using System.Collections;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    public class tordalor_av_panel : tordalor_av_placeable_area
    {
        #region КОНСТРУКТОРЫ
        public tordalor_av_panel() { }
        public tordalor_av_panel(spsi_av_elements parent) : base(parent) { }

        /// <summary>
        /// The chained constructor stores the parent before parse_xml runs on the node.
        /// </summary>
        public tordalor_av_panel(spsi_av_elements parent, XmlNode node) :
            this(parent)
        {
            parse_xml(node);
        }
        #endregion

        /// <summary>
        /// Абстрактная функция отрисовки HTML
        /// </summary>
        /// <param name="action">Интерфейс</param>
        /// <param name="data">Данные, на основании которых будет произведен вывод с учетом lowered_names</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="params">Параметры запроса</param>
        /// <returns>Готовый для вывода текст</returns>
        public override tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            string lang = Auxiliary.get_language(sql_params);

            tordalor_av_window_prepared result = new tordalor_av_window_prepared();
            foreach (spsi_av_elements e in this.controls)
            {
                // Each child's result is merged in array order. With the default empty controls
                // array, the loop does nothing and only the bare div is produced.
                result.Merge(e.html(action, read_only, default_tab, visible_tabs, row, lowered_names, sql_params, database));
            }

            // Wrapping happens after all merges, so the outer div encloses whatever html the
            // merges produced.
            result.html = String.Format("<div{0}>{1}</div>", get_attributes_html(lang), result.html);

            return result;
        }
    }
}
