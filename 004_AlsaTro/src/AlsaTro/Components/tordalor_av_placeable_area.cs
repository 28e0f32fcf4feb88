using System;
using DataInterfaces.Data;
using System.Xml;
using System.Collections;
using DataInterfaces.Enums;
using AlsaTro.Authentication;

namespace AlsaTro.Components
{
    /// <summary>
    /// Класс для отображения очередной области экрана с элементами
    /// </summary>
    public class tordalor_av_placeable_area : tordalor_av_render_control, spsi_av_elements
    {
        /// <summary>
        /// Конструктор со ссылкой на родитель
        /// </summary>
        /// <param name="parent"></param>
        public tordalor_av_placeable_area(spsi_av_elements parent)
        {
            this._parent_element = parent;
        }

        public tordalor_av_placeable_area()
        {
        }

        /// <summary>
        /// Коллекция контейнеров, в которых будет происходить отрисовка контрола
        /// </summary>
        public virtual spsi_av_elements[] controls
        {
            get { return _controls; }
            set { _controls = value; }
        }

        /// <summary>
        /// Starts empty rather than null so iterating the children works on an area with no
        /// controls.
        /// </summary>
        private spsi_av_elements[] _controls = new spsi_av_elements[0];

        #region Свойства и методы элемента

        /// <summary>
        /// Свойство, указывающее тождественна ли HTML разметка контрола интерфейсу Edit
        /// </summary>
        public bool control_for_edit
        {
            get { return true; }
        }

        private spsi_av_elements _parent_element;

        public spsi_av_elements parent_element { get { return _parent_element; } }

        /// <summary>
        /// Абстрактная функция отрисовки HTML
        /// </summary>
        /// <param name="action">Интерфейс</param>
        /// <param name="data">Данные, на основании которых будет произведен вывод с учетом lowered_names</param>
        /// <param name="lowered_names">Имена колонок</param>
        /// <param name="params">Параметры запроса</param>
        /// <returns>Готовый для вывода текст</returns>
        public virtual tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, Hashtable lowered_names, IDatabaseParameters sql_params, IDatabase database)
        {
            // The base area cannot render itself; a subclass that reaches this without overriding
            // html throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Выгняние пакета настроек из XML
        /// </summary>
        /// <param name="node">XML нод, который требуется разобрать</param>
        public virtual void parse_xml(XmlNode area)
        {
        }


        #endregion

        /// <summary>
        /// Containers that need no page script return an empty string.
        /// </summary>
        public virtual string javascript(string[] visible_tabs)
        {
            return "";
        }
    }
}
