/*
 * Reads one table entry of a FROM clause into optional catalog and schema, table name and optional
 * alias, or a subquery marker. The constructor stores the text and parses it once.
 */
using System;

namespace RegExp.parser
{
    public class SQLTable
    {
        private string _name;
        private string _alias;
        private bool _isBracket;
        private string _schema;
        private string _catalog;
        private string _input;

        public string name { get { return _name; } set { _name = value; } }
        public string alias { get { return _alias; } set { _alias = value; } }


        public bool isBracket { get { return _isBracket; } set { _isBracket = value; } }

        public string schema { get { return _schema; } set { _schema = value; } }

        public string catalog { get { return _catalog; } set { _catalog = value; } }

        public string input { get { return _input; } set { _input = value; } }

        public SQLTable(string table)
        {
            input = table;
            Process();
        }

        private void Process()
        {
            // The trimmed text is cut at the index where ' ON ' was found in input, keeping the
            // join condition away from the alias pattern.
            int on = input.IndexOf(" ON ", StringComparison.InvariantCultureIgnoreCase);
            string strTmp = input.Trim();
            if(on>-1)
                strTmp=strTmp.Substring(0,on);
            // Longer dotted forms are tried first, so a.b.c fills catalog, schema and table;
            // dbo.Orders o gives schema dbo, table Orders and alias o, while a plain Orders leaves
            // alias null.
            string regexp = @"((\{\%(?<bracket>BR\d+)\%\})|(?<catalog>\w+)\.(?<schema>\w+)\.(?<table>\w+)|(?<schema>\w+)\.(?<table>\w+)|(?<table>\w+))(\%\})?(\s*as)?\s*((\[|\[""|"")(?<alias>.*?)(\]|""\]|"")|(?<alias>\w+))?";
            var m = System.Text.RegularExpressions.Regex.Match(strTmp, regexp, System.Text.RegularExpressions.RegexOptions.IgnoreCase|System.Text.RegularExpressions.RegexOptions.Singleline);
            // Empty text does not match, and every field stays null.
            if (m.Success)
            {
                var bracket = __ValueFromGroup(m.Groups["bracket"]);
                this.isBracket = !string.IsNullOrEmpty(bracket);
                this.schema =__ValueFromGroup(m.Groups["schema"]);
                this.catalog = __ValueFromGroup(m.Groups["catalog"]);
                // For a subquery the name is the marker id such as BR02, which GetBracketById can
                // turn into its text.
                this.name = __ValueFromGroup(m.Groups["table"]) ?? bracket;
                this.alias = __ValueFromGroup(m.Groups["alias"]);
            }
        }

        private string __ValueFromGroup(System.Text.RegularExpressions.Group grp)
        {
            if (grp.Success)
                return string.IsNullOrEmpty(grp.Value) ? null : grp.Value;
            else
                return null;
        }
    }

}
