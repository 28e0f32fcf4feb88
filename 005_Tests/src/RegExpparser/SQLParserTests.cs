/*
 * Checks SQLParser on sample selects. It splits them into columns, tables, where and order by, and
 * rebuilds the command with chosen clauses left out. Each test builds a parser from one string and
 * reads its fields or its GetSqlCommand output.
 */
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using RegExp.parser;

namespace Tests.RegExpparser
{
    [TestClass]
    public class SQLParserTests
    {
        [TestMethod]
        public void SelectWithJoinSubqueryAndOrderByPosition()
        {
            // A bracketed subquery in from becomes one table with isBracket set. Its alias is
            // taken from after the closing bracket.
            var p = new SQLParser("select a.id, s.total \"Total sum\"\r\nfrom a join (select a_id, sum(v) total from b group by a_id) s on s.a_id = a.id\r\nwhere a.x = 'q'\r\norder by 2 desc");
            CollectionAssert.AreEqual(new[] { "id", "total" }, p.columns.Select(c => c.name).ToArray());
            Assert.AreEqual("Total sum", p.columns[1].alias);
            Assert.AreEqual("a", p.tables[0].name);
            Assert.IsTrue(p.tables[1].isBracket);
            Assert.AreEqual("s", p.tables[1].alias);
            Assert.AreEqual(1, p.sort_columns.Length);
            Assert.AreEqual(2, p.sort_columns[0].columnIndex);
            Assert.AreEqual("desc", p.sort_columns[0].sort_direction);
            // With false, true the where clause is dropped and order by is kept; each rebuilt
            // clause keyword is followed by two spaces.
            Assert.AreEqual("select  a.id, s.total \"Total sum\"\r\nfrom  a join (select a_id, sum(v) total from b group by a_id) s on s.a_id = a.id\r\norder by  2 desc", p.GetSqlCommand(false, true));
            StringAssert.EndsWith(p.GetSqlCommand(true, false), "s.a_id = a.id\r\nwhere  a.x = 'q'");
        }

        [TestMethod]
        public void OrderByExpressionKeepsItsBrackets()
        {
            // The brackets and the comma inside them stay part of the one order by expression.
            StringAssert.EndsWith(new SQLParser("select a.id from a order by coalesce(a.name, 'x') desc").GetSqlCommand(true, true), "order by  coalesce(a.name, 'x') desc");
        }

        [TestMethod]
        public void BracketOrQuoteInsideLiteralParses()
        {
            Assert.AreEqual("where  x = ')'", new SQLParser("select a from t where x = ')'").where);
            // There is no space between the literal and from, yet the column still ends at the
            // closing quote.
            Assert.AreEqual("'a'", new SQLParser("select 'a'from t").columns.Single().input);
        }

        [TestMethod]
        public void KeywordInsideIdentifierIsNoClause()
        {
            // valid_from holds the word from, but the from clause starts only at the separate
            // keyword.
            var p = new SQLParser("select valid_from from t where x = 1");
            Assert.AreEqual("valid_from", p.columns.Single().name);
            Assert.AreEqual("t", p.tables.Single().name);
        }
    }
}
