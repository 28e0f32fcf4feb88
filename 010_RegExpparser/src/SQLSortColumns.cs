/*
 * Parses ORDER BY text into SQLSortColumn items. The constructor splits it at commas and runs one
 * pattern over each piece, taking a column position, a parenthesised expression, a quoted or
 * bracketed name, a plain name with up to three dotted prefixes, or a {%BR..%} marker resolved
 * through the given SQLBrackets, each with optional asc or desc.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RegExp.parser
{
    public class SQLSortColumns
    {
        public List<SQLSortColumn> columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
        private List<SQLSortColumn> _columns = new List<SQLSortColumn>();
        /// <summary>
        /// Leaves columns empty for callers that fill it in code, as GenerateOrderBy in SQLParser
        /// does.
        /// </summary>
        internal SQLSortColumns()
        {

        }
        public SQLSortColumns(string orderBy, SQLBrackets brackets)
        {

            int clause_order = orderBy.IndexOf("order by", StringComparison.CurrentCultureIgnoreCase);
            string ss = clause_order > -1 ? orderBy.Remove(clause_order+1) : orderBy;
            var strs = ss.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length == 0) return;
            foreach (var str in strs)
            {

                string v = @"((?<index>\d+)|(?<column>\(.*?\))|(?<prefix>(([""\[]?.*?[""\]]?)\.){0,3})(?<column>[""\[](.*?)[""\]])|(?<prefix>(\w+\.){0,3})(?<column>\w+)|(\{\%(?<bracket>BR\d+)\%\}))"
                           + @"(\s*(?<direction>asc|desc)){0,1}";



                var ms = Regex.Matches(str, v, RegexOptions.IgnoreCase);

                

                foreach (Match m in ms)
                {
                    var index=m.Groups["index"];
                    var prefix = m.Groups["prefix"];
                    var column = m.Groups["column"];
                    var direction = m.Groups["direction"];
                    var bracket = m.Groups["bracket"];
                    SQLSortColumn item = null;
                    // A marker such as {%BR01%} becomes a named item holding the bracket's text;
                    // index, column and prefix fail for that alternative, so the checks below keep
                    // it.
                    if (bracket.Success)
                        item=new SQLSortColumn(brackets.GetBracketById(bracket.Value),direction.Success?direction.Value:null);
                    if (index.Success)
                        item = new SQLSortColumn(Convert.ToInt32(index.Value),direction.Success?direction.Value:null);
                    else if (column.Success)
                        item = new SQLSortColumn(column.Value,direction.Success?direction.Value:null);
                    // For t.name desc this gives prefix t., name name and direction desc; a plain
                    // name matches an empty prefix, so prefix becomes empty rather than null.
                    if(prefix.Success)
                        item.prefix = prefix.Value;
                    if (item != null)
                        columns.Add(item);
                }


            }
        }

    }

    /// <summary>
    /// One sort entry: a name or a column position, plus the direction as written, or null when
    /// none was given.
    /// </summary>
    public class SQLSortColumn
    {
        public string name { get; set; }
        public int? columnIndex { get; set; }
        public string prefix { get; set; }
        public string sort_direction { get; set; }

        public SQLSortColumn(string name, string sort_direction)
        {
            this.sort_direction = sort_direction;
            this.name = name;
        }

        public SQLSortColumn(int columnIndex, string sort_direction)
        {
            this.columnIndex = columnIndex;
            this.sort_direction = sort_direction;
        }
    }
}
