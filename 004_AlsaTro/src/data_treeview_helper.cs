/*
 * Builds an HTML table that draws a tree of labelled nodes with connector cells, for use as a
 * combo drop-down. A constructor fills the nodes list either with a fixed sample tree or from a
 * data cursor. It then links children to their parents, keeps only the roots in nodes and records
 * the deepest level in max_depth. get_table_html uses max_depth to size the column grid, and
 * get_root_rows and get_table_row walk the tree depth first. They share one running row counter
 * that alternates the even and odd row classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DataInterfaces.Data;
using AlsaTro.Resouces;
using WebControl.treeView;

public class data_treeview_helper {
	public List<ws_treeview_value> nodes {
		get { return _nodes; }
		set { _nodes = value; }
	}
	/// <summary>
	/// After either constructor finishes, this list holds only the top-level nodes; every other
	/// node is reachable through its parent's subnodes.
	/// </summary>
	private List<ws_treeview_value> _nodes = new List<ws_treeview_value>();//uchovává všechny zpracované uzly
	public string css_even {
		get { return _css_even; }
		set { _css_even = value; }
	}
	private string _css_even = "tcer"; //css třída každého sudého řádku
	public string css_odd {
		get { return _css_odd; }
		set { _css_odd = value; }
	}
	private string _css_odd = "tcor"; //css třída každého lichého řádku
	public bool show_clear_item {
		get { return _show_clear_item; }
		set { _show_clear_item = value; }
	}
	private bool _show_clear_item = true; //zobrazitřádek pro vymazání hodnoty v objektu
	/// <summary>
	/// Stays 1 when there are no nodes; get_table_html makes max_depth - 1 connector columns plus
	/// one text column.
	/// </summary>
	private int _max_depth = 1; //hodnota udává maximální hloubku stromu. Nastavuje se v konstruktoru
	public int max_depth {
		get { return _max_depth; }
	}
	/// <summary>
	/// Builds a fixed demo tree with two roots; the deepest chain, from root 2 down to subnode
	/// 2-1-1-1-1, has five levels.
	/// </summary>
	public data_treeview_helper() {
		//tvorba ukázkových dat
		ws_treeview_value v1 = new ws_treeview_value("root 1", "1", 1);
		ws_treeview_value v2 = new ws_treeview_value("subnode 1-1", "2", 2, "1");
		ws_treeview_value v3 = new ws_treeview_value("subnode 1-2", "3", 3, "1");
		ws_treeview_value v4 = new ws_treeview_value("subnode 1-2-1", "4", 4, "3");
		ws_treeview_value v5 = new ws_treeview_value("subnode 1-2-2", "5", 5, "3");

		ws_treeview_value v6 = new ws_treeview_value("root 2", "6", 6);
		ws_treeview_value v7 = new ws_treeview_value("subnode 2-1", "7", 7, "6");
		ws_treeview_value v8 = new ws_treeview_value("subnode 2-1-1", "8", 8, "7");
		ws_treeview_value v9 = new ws_treeview_value("subnode 2-1-1-1", "9", 9, "8");
		ws_treeview_value v10 = new ws_treeview_value("subnode 2-1-2", "10", 10, "7");
		ws_treeview_value v11 = new ws_treeview_value("subnode 2-1-1-1-1", "11", 11, "9");
		ws_treeview_value v12 = new ws_treeview_value("subnode 2-1-1-1-2", "12", 12, "9");
		ws_treeview_value v13 = new ws_treeview_value("subnode 2-1-1-1-3", "13", 13, "9");
		ws_treeview_value v14 = new ws_treeview_value("subnode 2-1-3", "14", 14, "7");

		// Children are shown in the order they are added, not by id, so under subnode 2-1 the rows
		// come out as 2-1-1, 2-1-3, 2-1-2.
		v3.subnodes.Add(v4);
		v3.subnodes.Add(v5);
		v1.subnodes.Add(v2);
		v1.subnodes.Add(v3);

		v6.subnodes.Add(v7);
		v7.subnodes.Add(v8);
		v7.subnodes.Add(v14);
		v7.subnodes.Add(v10);
		v8.subnodes.Add(v9);
		v9.subnodes.Add(v11);
		v9.subnodes.Add(v12);
		v9.subnodes.Add(v13);

		nodes.Add(v1);
		nodes.Add(v6);
		// The larger of the two returned depths becomes max_depth, which sets the column count of
		// the table.
		int i1 = v1.set_final_depth(1);
		int i2 = v6.set_final_depth(1);

		_max_depth = i1 >= i2 ? i1 : i2;
	}
	/// <summary>
	/// Expects each cursor row as an object array with the id at index 0, the text at 1 and the
	/// parent id at 2. If the cursor has no data or carries an error, the tree stays empty and
	/// max_depth stays 1.
	/// </summary>
	public data_treeview_helper(IDataObject cursor) {
		Hashtable id_values = new Hashtable();
		int index = 0; //index uzlu je potřebný pro přiřazení barvičky

		if(cursor.data != null && cursor.error == null) {
			foreach(object[] data in cursor.data) {
				ObjConvertor id = new ObjConvertor(data[0]);
				ObjConvertor text = new ObjConvertor(data[1]);
				ObjConvertor parent_id = new ObjConvertor(data[2]);

				ws_treeview_value value = parent_id.isNull ? new ws_treeview_value(text.asJSSafetyString, id.asJSSafetyString, index++) : new ws_treeview_value(text.asJSSafetyString, id.asJsString, index++, parent_id.asJsString);
				// Hashtable.Add throws on a key that is already present, so two rows with the same
				// id stop construction.
				id_values.Add(id.asString, value);
				nodes.Add(value);
			}
		}

		// Runs over a ToList copy so that nodes can be removed from the live list during the loop.
		// A node whose parent id is not in the cursor stays a root, and children are attached in
		// cursor row order.
		foreach(ws_treeview_value value in nodes.ToList()) {
			if(!string.IsNullOrEmpty(value.parent_id)) {
				object pid = id_values[value.parent_id];
				if(pid != null) {
					(pid as ws_treeview_value).subnodes.Add(value);
					nodes.Remove(value); //zároveň vyřadíme všechny uzly, které mají svého prtneta
				}
			}
		}

		// Depth is computed only for the remaining roots, and the deepest result over all of them
		// is kept.
		for(int i = 0; i < nodes.Count; i++) {
			int max_ld = nodes[i].set_final_depth(1);
			if(max_depth < max_ld) {
				_max_depth = max_ld;
			}
		}
	}

	/// <summary>
	/// Example: with max_depth 3 the table gets two columns 16 wide and one text column, so every
	/// row must add up to three cells across.
	/// </summary>
	public string get_table_html(string cb_name, string lang) {
		string reval = "<table onclick=\"return combo_item_click(arguments, this)\" class=\"fltr_dttbl\" cellspacing=\"0\" cellpadding=\"0\" onmouseover=\"result_div.hover_row_on(event)\" onmouseout=\"result_div.hover_row_off(event)\">";

		// uložení sloupců k tabulce
		for(int i = 0; i < max_depth - 1; i++) {
			reval += string.Format("<col width=\"16\" />");
		}

		reval += "<col />"; //poslední sloupec je text a ten je farktory jheden

		// Starts at 1, so the first row gets css_odd and the second gets css_even.
		int row_index = 1;
		reval += get_root_rows(ref row_index, lang);

		reval += "</table>";

		return reval;
	}

	private string get_root_rows(ref int row_index, string lang) {
		string reval = "";
		string tmp_reval = "<tr class=\"{0}\" data-id=\"{1}\"><td{2} nowrap>{3}</td></tr>";

		for(int i = 0; i < nodes.Count; i++) { //procházím jednotlivé potomky
			// Root rows span all max_depth columns; the recursive call gets an empty flag array
			// because there is no ancestor level yet.
			reval += string.Format(tmp_reval, row_index++ % 2 == 0 ? css_even : css_odd, nodes[i].id, get_html_colspan(max_depth), safe_string(nodes[i].text));
			reval += get_table_row(ref row_index, nodes[i].subnodes, new bool[0]);
		}
		// The clear row has an empty data-id and a data-terminator mark; its text is the language
		// title, or the fixed fallback when no title is found.
		lang_item li = lang_settings.get_title(lang, "sys_combo_item_clean");
		if(show_clear_item) {
			reval += string.Format("<tr class=\"{0}\" data-id data-terminator><td{1} nowrap>{2}</td></tr>", row_index++ % 2 == 0 ? css_even : css_odd, get_html_colspan(max_depth), li?.title ?? "...vymazat...");
		}

		return reval;
	}

	/// <summary>
	/// Ampersands are replaced before apostrophes and less-than signs, so the &amp;apos; and
	/// &amp;lt; entities produced later are not escaped a second time. Line breaks become the
	/// two-character sequences \r and \n. Example: "a&lt;b" followed by a newline gives
	/// "a&amp;lt;b\n", and null gives an empty string.
	/// </summary>
	public static string safe_string(string input) {
		var r = input?.Replace("\r", "\\r")
				.Replace("\n", "\\n")
				.Replace("&", "&amp;")
				.Replace("'", "&apos;")
				.Replace("<", "&lt;") ?? "";
		return r;
	}

	/// <summary>
	/// is_last_node holds one flag per ancestor level below the roots, telling whether that
	/// ancestor was the last among its siblings. Each level down copies the array and appends the
	/// current node's flag.
	/// </summary>
	private string get_table_row(ref int row_index, List<ws_treeview_value> subnodes, bool[] is_last_node) {
		string reval = "";
		string val = "<tr class=\"{0}\" data-id=\"{1}\">";

		for(int i = 0; i < subnodes.Count; i++) {
			ws_treeview_value sv = subnodes[i];
			reval += string.Format(val, row_index++ % 2 == 0 ? css_even : css_odd, sv.id, safe_string(sv.text));
			// Example: a node at depth 3 with max_depth 5 gets two connector cells here and a text
			// cell with colspan 3 below, filling all five columns.
			for(int j = 0; j < sv.depth - 1; j++) {
				string css = get_css_by_tree_type(j, sv.depth, is_last_node, i == subnodes.Count - 1);
				reval += string.Format("<td><div class=\"{0}\"></div></td>", css);
			}
			reval += string.Format("<td{0} nowrap>{1}</td></tr>", get_html_colspan(max_depth - sv.depth + 1), safe_string(sv.text));
			if(sv.subnodes.Count > 0) {
				List<bool> lst_bln = new List<bool>(is_last_node);
				lst_bln.Add(i == subnodes.Count - 1);
				reval += get_table_row(ref row_index, sv.subnodes, lst_bln.ToArray());
			}
		}
		return reval;
	}

	/// <summary>
	/// A span of 1 or less yields no attribute, since a single cell needs none.
	/// </summary>
	private string get_html_colspan(int span) {
		if(span > 1) {
			return string.Format(" colspan=\"{0}\"", span);
		}
		//else
		return "";
	}

	/// <summary>
	/// The cell next to the text (idx equal to depth minus 2) gets subnode_m when siblings follow
	/// and subnode_l for the last sibling. Cells further left get subnode_t when the ancestor at
	/// that level still has later siblings. They get subnode_n when that ancestor was last or when
	/// no flag exists for that level.
	/// </summary>
	private string get_css_by_tree_type(int idx, int snd_dpth, bool[] are_priors_last, bool is_this_last) {
		if(idx == snd_dpth - 2) {
			if(!is_this_last)
				return "subnode_m";
			else
				return "subnode_l";
		}
		if(idx < snd_dpth - 2 && are_priors_last.Length > idx) {
			if(!are_priors_last[idx]) {
				return "subnode_t";
			} else
				return "subnode_n";
		}
		//else
		return "subnode_n";
	}
}
