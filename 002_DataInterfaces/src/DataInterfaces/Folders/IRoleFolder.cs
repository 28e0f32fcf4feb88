using DataInterfaces.Data;
using DataInterfaces.Resource;

namespace DataInterfaces.Folders {
    /// <summary>
    /// Interface pre definiciu roliek v systeme
    /// </summary>
    public interface IRoleFolder {

        /// <summary>
        /// Definuje, ci sa jedna o pasportovy adresar
        /// </summary>
        bool pasport_folder { get; set; }

        /// <summary>
        /// Zoznam tabov pre zobrazenie
        /// </summary>
        IFolderTab[] tabs { get; set; }

        /// <summary>
        /// Zoznam buttonov
        /// </summary>
        IButton[] buttons { get; set; }

        /// <summary>
        /// Odkaz na prednastaveny adresar pri pasportovom zadani
        /// </summary>
        IRoleFolder prior_folder { get; set; }

        /// <summary>
        /// Prednastaveny jazyk
        /// </summary>
        string langId { get; set; }

        /// <summary>
        /// Definicia primarneho klida pri pasportovom zadani
        /// </summary>
        IDatabaseParameter[] primary_key { get; set; }

        /// <summary>
        /// Definicia povolenia multiselect moznosti vo vybere
        /// </summary>
        bool allow_multiselect { get; set; }

        /// <summary>
        /// Moznost pouzitia paging
        /// </summary>
        bool allow_paging { get; set; }

        /// <summary>
        /// Definicia intervalu pre vyber specialnych datumov
        /// </summary>
        IFolderDateIntervals selection_date_interval { get; set; }
        /// <summary>
        /// Marks a folder as the default one.
        /// </summary>
        bool is_default { get; set; }
        IFolderContextMenu contextmenu { get; set; }
        /// <summary>
        /// Condition passed to the filter return in check_marushka_condition.
        /// </summary>
        string marushka_condition { get; set; }

        /// <summary>
        /// Parameter ID, do ktoreho sa vlozi marushka v pripade, ze je potrebna z nejakeho dovodu
        /// </summary>
        string marushka_param_id { get; set; }

        /// <summary>
        /// Typ parametra marushka
        /// </summary>
        DataInterfaces.Enums.DataValueType marushka_param_type { get; set; }

        /// <summary>
        /// Numeric id of the folder; given_id is a separate id in text form.
        /// </summary>
        int id { get; set; }
        string given_id { get; set; }
        /// <summary>
        /// Read-only id of the folder on the client.
        /// </summary>
        string client_id { get; }

        /// <summary>
        /// Definicia zobrazenia pre pocet riadkov
        /// </summary>
        bool show_count { get; set; }

        /// <summary>
        /// Sets the title, which get_title then returns for a given language.
        /// </summary>
        void set_folder_title(string title);
        string css { get; set; }
        IFolderFilter filter { get; set; }
        /// <summary>
        /// Marks a folder as empty.
        /// </summary>
        bool empty { get; set; }
        bool bold { get; set; }
        bool collapsed { get; set; }
        /// <summary>
        /// The folder is shown only if this column holds visibility_value.
        /// </summary>
        string visibility_column { get; set; }
        string visibility_value { get; set; }
        /// <summary>
        /// Child folders; has_childs tells whether any exist.
        /// </summary>
        IRoleFolder[] folders { get; set; }
        bool has_childs { get; }
        IFolderTableColumns table_columns { get; set; }

        string get_title(string lang);
        string get_comment(string lang);
        /// <summary>
        /// Builds the path of the folder in the given language, taken from the folder tree.
        /// </summary>
        string full_path(string lang);
        /// <summary>
        /// The structured command is the SQL source of the folder's data.
        /// </summary>
        void set_structured(IStructured command);
        IStructured structured_command();
        IFolderWindow window { get; set; }
        /// <summary>
        /// Adds a child folder to folders.
        /// </summary>
        void append_folder(IRoleFolder folder);
        /// <summary>
        /// Kontrola zobrazenia daneho adresara - podla aktualneho stavu filtra a user zaradenia
        /// </summary>
        bool is_folder_visible(IDatabaseParameters parameters);
    }
}
