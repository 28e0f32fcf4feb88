/*
 * Splits a FROM clause into SQLTable entries at commas and at join keywords with optional left or
 * right and outer or inner. The text before each separator and after the last one becomes one
 * entry, and text with no separator, empty text included, gives a single entry. For " a x left
 * join b y on x.id=y.id" the entries read as table a alias x and table b alias y.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RegExp.parser
{
    public class SQLTables
    {
        private List<SQLTable> _list;
        private string _input;

        public List<SQLTable> list { get { return _list; } set { _list = value; } }
        public string input { get { return _input; } set { _input = value; } }

        public SQLTables(string from)
        {
            this._list = new List<SQLTable>();
            this.input = from;
            Process();
        }

        private void Process()
        {
            string regexp = @"(\,|(((left|right)\s+)?((outer|inner)\s+)?join\s+))";
            System.Text.RegularExpressions.MatchCollection ms = System.Text.RegularExpressions.Regex.Matches(input,
                regexp,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
                | System.Text.RegularExpressions.RegexOptions.Singleline);
            if (ms.Count == 0)
            {
                list.Add(new SQLTable(input));
            }
            else
            {
                int start = 0;
                for (int i = 0; i < ms.Count; i++)
                {
                    System.Text.RegularExpressions.Match m = ms[i];
                    SQLTable t = new SQLTable(input.Substring(start, m.Index - start));
                    list.Add(t);
                    start = m.Index + m.Length;
                }
                list.Add(new SQLTable(input.Substring(start)));
            }
        }
    }

}
