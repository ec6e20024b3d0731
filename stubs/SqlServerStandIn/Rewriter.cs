// The only T-SQL rewriting SqlServerStandIn does: the forms the program sends that MariaDB (in
// sql_mode=MSSQL, which already takes [bracketed names] and 'string' aliases) does not take.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    sealed class Rewriter
    {
        /// <summary>SET ANSI_NULLS OFF is in force for this session (until the client resets it).</summary>
        public bool AnsiNullsOff;

        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        const string Lit = @"\u0001\d+\u0002"; // a masked 'literal', [name] or "name"

        public string Rewrite(string sql)
        {
            // String literals and delimited names are masked, so that no rule looks inside them.
            var lits = new List<string>();
            string Mask(string s) { lits.Add(s); return "\u0001" + (lits.Count - 1) + "\u0002"; }
            var m = new StringBuilder();
            for (int i = 0; i < sql.Length;)
            {
                char c = sql[i];
                char n = i + 1 < sql.Length ? sql[i + 1] : '\0';
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    int j = i + 1;
                    while (j < sql.Length && !(sql[j] == close && !(j + 1 < sql.Length && sql[j + 1] == close))) j += sql[j] == close ? 2 : 1;
                    j = Math.Min(j, sql.Length - 1);
                    m.Append(Mask(sql.Substring(i, j - i + 1)));
                    i = j + 1;
                }
                else if (c == '-' && n == '-') { while (i < sql.Length && sql[i] != '\n') i++; m.Append(' '); }
                else if (c == '/' && n == '*') { int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = j < 0 ? sql.Length : j + 2; m.Append(' '); }
                else { m.Append(c); i++; }
            }
            string s = m.ToString();

            // SET <option> ON|OFF becomes a marker statement (ANSI_NULLS is tracked, the others dropped).
            s = Regex.Replace(s, @"\bset\s+(\w+)\s+(on|off)\b\s*;?", x => ";\u0003" + x.Groups[1].Value.ToLowerInvariant() + "=" + x.Groups[2].Value.ToLowerInvariant() + ";", I);
            // EXECUTE AS USER='x' ... REVERT: dropped (the login has the rights itself). REVERT may follow a quote directly.
            s = Regex.Replace(s, @"\bexec(?:ute)?\s+as\s+(?:user|login)\s*=\s*" + Lit + @"\s*;?", ";", I);
            s = Regex.Replace(s, @"(?<![\w@#$.])revert\b\s*;?", ";", I);
            // Produccion.dbo.X -> Produccion.X; dbo.X -> X
            s = Regex.Replace(s, @"(?<=[\w\u0002])\s*\.\s*dbo\s*\.\s*", ".", I);
            s = Regex.Replace(s, @"(?<![\w.@#$\u0002])dbo\s*\.\s*", "", I);
            // datepart(month|year|day, x) -> month(x) ...
            s = Regex.Replace(s, @"\bdatepart\s*\(\s*(year|yyyy|yy|month|mm|m|day|dd|d)\s*,", x =>
            {
                string p = x.Groups[1].Value.ToLowerInvariant();
                return (p.StartsWith("y") ? "year" : p.StartsWith("m") ? "month" : "day") + "(";
            }, I);
            // convert(varchar, x, 105) -> date_format(x, '%d-%m-%Y')
            s = Regex.Replace(s, @"\bconvert\s*\(\s*n?varchar\s*(?:\(\s*\d+\s*\))?\s*,\s*([^,()]+?)\s*,\s*105\s*\)",
                x => "date_format(" + x.Groups[1].Value + ", " + Mask("'%d-%m-%Y'") + ")", I);
            // isnull(a, b) -> ifnull(a, b)
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", I);
            // between 'dd-mm-yyyy' and 'dd-mm-yyyy': read day first (as a Spanish-language login does)
            s = Regex.Replace(s, @"\bbetween\s+(" + Lit + @")\s+and\s+(" + Lit + ")", x =>
                "between " + DayFirst(x.Groups[1].Value) + " and " + DayFirst(x.Groups[2].Value), I);
            string DayFirst(string placeholder)
            {
                string lit = lits[int.Parse(placeholder.Trim('\u0001', '\u0002'))];
                var d = Regex.Match(lit, @"^'(\d{1,2})[-/.](\d{1,2})[-/.](\d{4})(.*)'$", RegexOptions.Singleline);
                return d.Success ? Mask($"'{d.Groups[3].Value}-{d.Groups[2].Value.PadLeft(2, '0')}-{d.Groups[1].Value.PadLeft(2, '0')}{d.Groups[4].Value}'") : placeholder;
            }
            // information_schema.columns lists one database's columns in SQL Server
            s = Regex.Replace(s, @"\binformation_schema\s*\.\s*columns\s+where\b", "information_schema.columns where table_schema = database() and", I);

            var statements = new List<string>();
            foreach (var part in s.Split(';'))
            {
                string st = part.Trim();
                if (st.Length == 0) continue;
                var opt = Regex.Match(st, @"^\u0003(\w+)=(on|off)$");
                if (opt.Success)
                {
                    if (opt.Groups[1].Value == "ansi_nulls") AnsiNullsOff = opt.Groups[2].Value == "off";
                    continue;
                }
                // exec proc a, b, c -> CALL proc(a, b, c)
                var ex = Regex.Match(st, @"^exec(?:ute)?\s+([\w.\u0001\u0002]+)\s*(.*)$", I | RegexOptions.Singleline);
                if (ex.Success) st = "CALL " + ex.Groups[1].Value + "(" + ex.Groups[2].Value.Trim() + ")";
                // select top N ... -> select ... LIMIT N (at the end of the statement)
                var top = Regex.Match(st, @"^select\s+(distinct\s+)?top\s*\(?\s*(\d+)\s*\)?\s+", I);
                if (top.Success) st = "select " + top.Groups[1].Value + st.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
                // under ANSI_NULLS OFF, = @param and = null also match NULL
                if (AnsiNullsOff) st = Regex.Replace(st, @"(?<![<>!=:])=\s*(?=@\w|null\b)", "<=> ", I);
                statements.Add(st);
            }
            s = string.Join(";\n", statements);
            return Regex.Replace(s, @"\u0001(\d+)\u0002", x => lits[int.Parse(x.Groups[1].Value)]);
        }
    }
}
