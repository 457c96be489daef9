// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET MVC, not served): reads the grid's filter parameter,
// e.g. "(Name~contains~'ab'~or~Name~eq~'x')~and~Age~gt~3~and~Created~lt~datetime'2020-01-31T00-00-00'".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Kendo.Mvc.UI
{
    internal class FilterParser
    {
        private enum Kind { Word, Text, Date, Open, Close }

        private struct Token
        {
            public Kind Kind;
            public string Text;
            public object Value;
        }

        private static readonly Dictionary<string, FilterOperator> Operators = new Dictionary<string, FilterOperator>(StringComparer.OrdinalIgnoreCase)
        {
            { "eq", FilterOperator.IsEqualTo }, { "neq", FilterOperator.IsNotEqualTo },
            { "lt", FilterOperator.IsLessThan }, { "lte", FilterOperator.IsLessThanOrEqualTo },
            { "gt", FilterOperator.IsGreaterThan }, { "gte", FilterOperator.IsGreaterThanOrEqualTo },
            { "startswith", FilterOperator.StartsWith }, { "endswith", FilterOperator.EndsWith },
            { "contains", FilterOperator.Contains }, { "doesnotcontain", FilterOperator.DoesNotContain },
            { "isnull", FilterOperator.IsNull }, { "isnotnull", FilterOperator.IsNotNull },
            { "isempty", FilterOperator.IsEmpty }, { "isnotempty", FilterOperator.IsNotEmpty },
        };

        private readonly List<Token> tokens;
        private int position;

        private FilterParser(string text)
        {
            tokens = Tokenize(text);
        }

        public static IList<IFilterDescriptor> Parse(string text)
        {
            var parser = new FilterParser(text);
            var result = new List<IFilterDescriptor>();
            if (parser.tokens.Count == 0) return result;
            result.Add(parser.ParseOr());
            if (parser.position != parser.tokens.Count)
                throw new FormatException("Unexpected filter text near token " + parser.position + ": " + text);
            return result;
        }

        private IFilterDescriptor ParseOr()
        {
            return ParseLogical(FilterCompositionLogicalOperator.Or, "or", ParseAnd);
        }

        private IFilterDescriptor ParseAnd()
        {
            return ParseLogical(FilterCompositionLogicalOperator.And, "and", ParsePrimary);
        }

        private IFilterDescriptor ParseLogical(FilterCompositionLogicalOperator op, string word, Func<IFilterDescriptor> next)
        {
            var first = next();
            CompositeFilterDescriptor composite = null;
            while (IsWord(word))
            {
                position++;
                if (composite == null)
                {
                    composite = new CompositeFilterDescriptor { LogicalOperator = op };
                    composite.FilterDescriptors.Add(first);
                }
                composite.FilterDescriptors.Add(next());
            }
            return (IFilterDescriptor)composite ?? first;
        }

        private IFilterDescriptor ParsePrimary()
        {
            var token = Next();
            if (token.Kind == Kind.Open)
            {
                var inner = ParseOr();
                if (Next().Kind != Kind.Close) throw new FormatException("Missing ')' in filter.");
                return inner;
            }
            if (token.Kind != Kind.Word) throw new FormatException("Member name expected in filter.");
            var opToken = Next();
            FilterOperator op;
            if (opToken.Kind != Kind.Word || !Operators.TryGetValue(opToken.Text, out op))
                throw new FormatException("Unknown filter operator '" + opToken.Text + "'.");
            var descriptor = new FilterDescriptor { Member = token.Text, Operator = op };
            bool unary = op == FilterOperator.IsNull || op == FilterOperator.IsNotNull || op == FilterOperator.IsEmpty || op == FilterOperator.IsNotEmpty;
            if (position < tokens.Count && (!unary || !(IsWord("and") || IsWord("or") || tokens[position].Kind == Kind.Close)))
                descriptor.Value = ValueOf(Next());
            return descriptor;
        }

        private static object ValueOf(Token token)
        {
            switch (token.Kind)
            {
                case Kind.Text:
                case Kind.Date:
                    return token.Value;
                case Kind.Word:
                    if (token.Text == "null") return null;
                    if (token.Text == "true") return true;
                    if (token.Text == "false") return false;
                    decimal number;
                    if (decimal.TryParse(token.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return number;
                    return token.Text;
                default:
                    throw new FormatException("Filter value expected.");
            }
        }

        private bool IsWord(string word)
        {
            return position < tokens.Count && tokens[position].Kind == Kind.Word
                && string.Equals(tokens[position].Text, word, StringComparison.OrdinalIgnoreCase);
        }

        private Token Next()
        {
            if (position >= tokens.Count) throw new FormatException("Filter ends too early.");
            return tokens[position++];
        }

        private static List<Token> Tokenize(string text)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '~') { i++; continue; }
                if (c == '(') { list.Add(new Token { Kind = Kind.Open, Text = "(" }); i++; continue; }
                if (c == ')') { list.Add(new Token { Kind = Kind.Close, Text = ")" }); i++; continue; }
                if (c == '\'')
                {
                    string s = ReadQuoted(text, ref i);
                    list.Add(new Token { Kind = Kind.Text, Text = s, Value = s });
                    continue;
                }
                int start = i;
                while (i < text.Length && text[i] != '~' && text[i] != '(' && text[i] != ')' && text[i] != '\'') i++;
                string word = text.Substring(start, i - start);
                if (word == "datetime" && i < text.Length && text[i] == '\'')
                {
                    string s = ReadQuoted(text, ref i);
                    // The grid writes dates as yyyy-MM-ddTHH-mm-ss.
                    var date = DateTime.ParseExact(s, new[] { "yyyy-MM-ddTHH-mm-ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd" },
                        CultureInfo.InvariantCulture, DateTimeStyles.None);
                    list.Add(new Token { Kind = Kind.Date, Text = s, Value = date });
                    continue;
                }
                list.Add(new Token { Kind = Kind.Word, Text = word });
            }
            return list;
        }

        private static string ReadQuoted(string text, ref int i)
        {
            var sb = new StringBuilder();
            i++;
            while (i < text.Length)
            {
                if (text[i] == '\'')
                {
                    if (i + 1 < text.Length && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                sb.Append(text[i++]);
            }
            throw new FormatException("Unterminated text in filter.");
        }
    }
}
