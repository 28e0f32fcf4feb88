/*
 * Splits a select list into SQLColumn items at commas. Quoted strings are first swapped for
 * markers so commas inside literals do not split, and every column shares the same SQLTexts to
 * restore them. Pieces before a comma are kept even when empty; the last piece is added only when
 * non-empty after trimming, so "a, b," yields two columns.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RegExp.parser
{
    public class SQLColumns
    {
        private List<SQLColumn> _list;
        private string _input;

        public List<SQLColumn> list { get { return _list; } set { _list = value; } }
        public string input { get { return _input; } set { _input = value; } }

        public SQLColumns(string input, SQLBrackets brackets)
        {
            this.list = new List<SQLColumn>();
            this.input = input;
            Process(brackets);
        }

        private void Process(SQLBrackets brackets)
        {
            string inp = input.Trim();
            SQLTexts texts = new SQLTexts(input);
            string strTmp = texts.GetModifiedText();

            var ms = System.Text.RegularExpressions.Regex.Matches(strTmp, @",");

            int start = 0;
            foreach (System.Text.RegularExpressions.Match m in ms)
            {
                string tm = strTmp.Substring(start, m.Index - start);
                

                list.Add(new SQLColumn(tm, brackets,texts));
                start = m.Index + 1;
            }
            string fm = (strTmp.Substring(start)??"").Trim();
            if (!string.IsNullOrEmpty(fm))
                list.Add(new SQLColumn(fm, brackets,texts));
        }
    }
}
