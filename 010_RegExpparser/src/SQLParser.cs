/*
 * Splits one SELECT statement into select list, FROM, WHERE and ORDER BY parts and parses them
 * into columns, tables and sort columns. The constructor first hides every outermost parenthesised
 * group behind a marker, so keywords inside subqueries or function calls cannot end a clause
 * early, then runs the clause pattern on that flattened text. The select, from and where strings
 * get their markers restored at once, while order keeps them until GetSqlCommand rebuilds the
 * statement.
 */
using System;
using System.Linq;

namespace RegExp.parser
{
    public class SQLParser
    {
        private SQLColumns _columns;
        private SQLTables _tables;
        private SQLBrackets _brackets;
        private SQLSortColumns _sort_columns;

        private string _input;

        public string input { get { return _input; } set { _input = value; } }

        public SQLColumn[] columns
        {
            get
            {
                return (_columns != null && _columns.list != null)
                           ? _columns.list.ToArray()
                           : new SQLColumn[]{};
            }
        }

        public SQLTable[] tables
        {
            get
            {
                return (_tables != null && _tables.list != null)
                          ? _tables.list.ToArray()
                          : new SQLTable[] { };
            }
        }

        public SQLSortColumn[] sort_columns
        {
            get
            {
                return _sort_columns != null && _sort_columns.columns != null
                           ? _sort_columns.columns.ToArray()
                           : new SQLSortColumn[] { };
            }
        }

        public string select { get; set; }

        public string from { get; set; }

        public string where { get; set; }

        public string order { get; set; }

        public SQLParser(string sql)
        {
            this.input = sql;
            _brackets = new SQLBrackets(sql);
            string cur_sql = sql;
            // levelCount is the deepest nesting seen, so it is above zero whenever any ( appears.
            if (_brackets.levelCount > 0)
                cur_sql = _brackets.GetLevelString(0);
            // Alternatives run from most to fewest clauses; lazy groups stop at the first keyword.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(cur_sql,
                                                                      @"select(?<select>.*?)((\bfrom\b(?<from>.*?)\bwhere\b(?<where>.*?)\border by\b(?<order>.*))|(\bfrom\b(?<from>.*?)\border by\b(?<order>.*))|(\bfrom\b(?<from>.*?)\bwhere\b(?<where>.*))|(\bfrom\b(?<from>.*)))",
                                                                      System.Text.RegularExpressions.RegexOptions.IgnoreCase
                                                                      | System.Text.RegularExpressions.RegexOptions.Singleline);

            // When the pattern does not match, every group reads as an empty string and the parts
            // below are built from empty text.
            string cols = m.Groups["select"].Value;
            string fr = m.Groups["from"].Value;
            string w = m.Groups["where"].Value;

            order= m.Groups["order"].Value;
            _tables = new SQLTables(fr);
            _columns = new SQLColumns(cols, _brackets);
            select = "select " + replace_bracket_string(cols);
            from = "from " + replace_bracket_string(fr);
            where = string.IsNullOrEmpty(w) ? "" : "where " + replace_bracket_string(w);
            if (!string.IsNullOrEmpty(order))
                _sort_columns=new SQLSortColumns(order,_brackets);
        }

        /// <summary>
        /// The parameters hide the properties of the same names, hence this.where and this.order;
        /// parts are joined with CRLF after trailing spaces and line breaks are trimmed, and where
        /// and order are added only when requested and not empty.
        /// </summary>
        public string GetSqlCommand(bool where, bool order)
        {
            string res="";
            res = select.TrimEnd("\r\n ".ToCharArray());
            res += "\r\n" + from.TrimEnd("\r\n ".ToCharArray());
            if (where && !string.IsNullOrEmpty(this.where))
                res += "\r\n" + this.where.TrimEnd("\r\n ".ToCharArray());
            if (order && !string.IsNullOrEmpty(this.order))
                res += "\r\norder by " + replace_bracket_string(this.order).TrimEnd("\r\n ".ToCharArray());
            return res;
        }

        private string replace_bracket_string(string input)
        {

            var mm = System.Text.RegularExpressions.Regex.Matches(input, @"\{\%(?<bracket>BR\d+)\%\}", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            string res = input;
            foreach (System.Text.RegularExpressions.Match m in mm)
            {
                string bracketName = m.Groups["bracket"].Value;
                string brackedText = _brackets.GetBracketById(bracketName);
                // Each marker becomes the recorded text of its outermost group, which already
                // holds any nested parentheses, so one pass restores the clause.
                res=System.Text.RegularExpressions.Regex.Replace(res, "\\{\\%" + bracketName + "\\%\\}", brackedText);
            }
            return res;
        }

        public void GenerateOrderBy()
        {
            // With no sort columns this adds one ascending sort on column position 1 and sets
            // order to 1, so GetSqlCommand appends order by 1.
            if (sort_columns == null || sort_columns.Length == 0)
            {
                _sort_columns = new SQLSortColumns();
                _sort_columns.columns.Add(new SQLSortColumn(1, "asc"));
                order = "1";
            }
        }
    }
}
