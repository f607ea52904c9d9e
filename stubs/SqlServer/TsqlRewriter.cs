// Part of the SQL Server stand-in (stubs/SqlServer): the few rewrites the project's own SQL text needs
// to run on MariaDB (sql_mode=MSSQL, which already takes [brackets]). Not a T-SQL translator:
// - three- and two-part names: Db.dbo.X, [Db].[dbo].[X], Db..X -> Db.X; dbo.X -> X
// - SELECT [DISTINCT] TOP n / TOP (n) ... -> SELECT ... LIMIT n (at the end of that SELECT's scope)
// - GETDATE() -> NOW(), ISNULL( -> IFNULL(, SCOPE_IDENTITY() -> LAST_INSERT_ID(), WITH (NOLOCK) dropped
// - SELECT * FROM fn_x(args) where fn_x is a procedure (MariaDB has no table-valued functions) -> CALL fn_x(args)
// - session SET options of SQL Server (SET NOCOUNT ON, ...) dropped
// - SELECT statements of one batch written one after another with no ';' between them get one
// - string concatenation a + 'x' + b (a chain of + with a string literal among its operands) -> CONCAT(a, 'x', b)
// String literals are left as they are.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TsqlRewriter
    {
        const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        static readonly Regex Literal = new Regex(@"N?'(?:[^']|'')*'", IC);
        static readonly Regex ThreePart = new Regex(@"(\[[^\]\.]+\]|\b[A-Za-z_][\w]*)\s*\.\s*(?:\[dbo\]|dbo)?\s*\.\s*(?=[\[A-Za-z_@])", IC);
        static readonly Regex TwoPart = new Regex(@"(?<![\w\]\.])(?:\[dbo\]|dbo)\s*\.\s*(?=[\[A-Za-z_])", IC);
        static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", IC);
        static readonly Regex NoLock = new Regex(@"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", IC);
        static readonly Regex SetOption = new Regex(@"^\s*SET\s+(NOCOUNT|FMTONLY|NO_BROWSETABLE|ANSI_NULLS|ANSI_WARNINGS|ANSI_PADDING|QUOTED_IDENTIFIER|ARITHABORT|CONCAT_NULL_YIELDS_NULL|TEXTSIZE|DATEFORMAT|XACT_ABORT|IMPLICIT_TRANSACTIONS|LANGUAGE|DATEFIRST|LOCK_TIMEOUT|DEADLOCK_PRIORITY|TRANSACTION\s+ISOLATION\s+LEVEL\s+\w+(\s+\w+)?)\b[^;\r\n]*;?", IC | RegexOptions.Multiline);
        const string Operand = @"(?:\u0001\d+\u0002|[\w@.\[\]]+(?:\s*\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\))?)";
        static readonly Regex PlusChain = new Regex(Operand + @"(?:\s*\+\s*" + Operand + ")+", IC);
        static readonly Regex Token = new Regex(@"[();]|\w+", IC);
        static readonly string[] SetOperators = { "UNION", "ALL", "EXCEPT", "INTERSECT" };
        static readonly Regex TableFunction = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+((?:\[?\w+\]?\.)?\[?(\w+)\]?)\s*\((.*)\)\s*;?\s*$", IC | RegexOptions.Singleline);

        /// <summary>Rewrites a batch or sp_executesql text. isProcedure says whether a name is a MariaDB procedure.</summary>
        public static string Rewrite(string sql, Func<string, bool> isProcedure)
        {
            List<string> literals = new List<string>();
            string s = Literal.Replace(sql, m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });

            s = ThreePart.Replace(s, "$1.");
            s = TwoPart.Replace(s, "");
            s = NoLock.Replace(s, "");
            s = SetOption.Replace(s, "");
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", IC);
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "LAST_INSERT_ID()", IC);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", IC);
            s = SeparateSelects(s);
            s = RewriteTop(s);
            s = PlusChain.Replace(s, RewriteConcat);

            Match f = TableFunction.Match(s);
            if (f.Success && isProcedure(f.Groups[1].Value.Replace("[", "").Replace("]", "")))
                s = "CALL " + f.Groups[1].Value + "(" + f.Groups[3].Value + ")";

            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        static string RewriteConcat(Match m)
        {
            List<string> operands = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= m.Value.Length; i++)
            {
                char c = i < m.Value.Length ? m.Value[i] : '+';
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == '+' && depth == 0) { operands.Add(m.Value.Substring(start, i - start).Trim()); start = i + 1; }
            }
            return operands.Exists(o => Regex.IsMatch(o, "^\u0001\\d+\u0002$")) ? "CONCAT(" + string.Join(", ", operands) + ")" : m.Value;
        }

        /// <summary>A SELECT at the outer level after a SELECT statement, and not joined to it by UNION,
        /// EXCEPT or INTERSECT, starts a new statement.</summary>
        static string SeparateSelects(string s)
        {
            StringBuilder sb = new StringBuilder(s);
            int depth = 0, inserted = 0;
            bool inSelect = false;
            string previous = "";
            foreach (Match t in Token.Matches(s))
            {
                string w = t.Value.ToUpperInvariant();
                if (w == "(") depth++;
                else if (w == ")") depth--;
                else if (w == ";" && depth == 0) inSelect = false;
                else if (w == "SELECT" && depth == 0)
                {
                    if (inSelect && Array.IndexOf(SetOperators, previous) < 0)
                        sb.Insert(t.Index + inserted++, ";");
                    inSelect = true;
                }
                previous = w;
            }
            return sb.ToString();
        }

        static string RewriteTop(string s)
        {
            for (Match m = Top.Match(s); m.Success; m = Top.Match(s))
            {
                string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                int end = m.Index + m.Length, depth = 0;
                for (; end < s.Length; end++)
                {
                    char c = s[end];
                    if (c == '(') depth++;
                    else if (c == ')') { if (depth == 0) break; depth--; }
                    else if (c == ';' && depth == 0) break;
                }
                string tail = s.Substring(m.Index + m.Length, end - m.Index - m.Length);
                s = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + tail.TrimEnd() + " LIMIT " + n + s.Substring(end);
            }
            return s;
        }

        /// <summary>Splits a procedure name (any of [srv].[db].[schema].[name], db..name, name) into database and name.</summary>
        public static void SplitName(string name, string currentDb, out string db, out string proc)
        {
            string[] parts = name.Replace("[", "").Replace("]", "").Split('.');
            proc = parts[parts.Length - 1].Trim();
            db = parts.Length >= 3 && parts[parts.Length - 3].Trim().Length > 0 ? parts[parts.Length - 3].Trim()
               : parts.Length == 2 && !parts[0].Trim().Equals("dbo", StringComparison.OrdinalIgnoreCase) && !parts[0].Trim().Equals("sys", StringComparison.OrdinalIgnoreCase) ? parts[0].Trim()
               : currentDb;
        }
    }
}
