// Stand-in for the conversion engine (a host that is not rebuilt here), created by ProgID as the
// program creates COM objects: IXVATRA.SharedExpressionContext and IXVATRA.Project.
//
// The shared expression context runs only the statement forms that the program sends it, one
// statement a line: PUBLIC name [as object] and dim name (declare a variable of the context),
// set name = CreateObject("ProgID"), set name = nothing, name = expression, a method call
// obj.Method(arguments), if condition then ... end if (conditions: x is nothing, x > y) and
// return [expression]. Expressions are string and whole-number literals, variables, len(x) and
// method calls. A statement that fails throws a COMException with the failure's text.
//
// A project file holds such statements (lines starting with ' are comments); Run executes them in
// the context that the project is attached to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using IXVATRA;

namespace EngineStandIn
{
    [ProgId("IXVATRA.SharedExpressionContext")]
    public class SharedExpressionContextStandIn : ISharedExpressionContext, SharedExpressionContext
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Reset()
        {
            variables.Clear();
        }

        public string Execute(string expressionString)
        {
            try
            {
                object result;
                RunBlock(expressionString.Split('\n').Select(l => l.Trim()).ToList(), out result);
                return result == null ? "" : result.ToString();
            }
            catch (COMException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new COMException((e.InnerException ?? e).Message);
            }
        }

        public void Attach(Conversion Conversion)
        {
            throw new NotSupportedException();
        }

        public message CreateMessage()
        {
            throw new NotSupportedException();
        }

        public void AttachProject(Project Project)
        {
            ((ProjectStandIn)Project).context = this;
        }

        // Runs the statements; true when a return statement ended them.
        private bool RunBlock(List<string> lines, out object result)
        {
            result = null;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                Match m;
                if (line.Length == 0)
                {
                    continue;
                }
                if ((m = Regex.Match(line, @"^if\s+(.+)\s+then$", Options)).Success)
                {
                    int depth = 1;
                    int start = i + 1;
                    while (depth > 0)
                    {
                        if (++i >= lines.Count)
                        {
                            throw new COMException("if without end if");
                        }
                        if (Regex.IsMatch(lines[i], @"^if\s.+\sthen$", Options)) depth++;
                        if (Regex.IsMatch(lines[i], @"^end\s+if$", Options)) depth--;
                    }
                    if (Condition(m.Groups[1].Value) && RunBlock(lines.GetRange(start, i - start), out result))
                    {
                        return true;
                    }
                }
                else if ((m = Regex.Match(line, @"^return(\s+(.+))?$", Options)).Success)
                {
                    result = m.Groups[2].Success ? Evaluate(m.Groups[2].Value) : null;
                    return true;
                }
                else if ((m = Regex.Match(line, @"^(public|dim)\s+(\w+)(\s+as\s+object)?$", Options)).Success)
                {
                    variables[m.Groups[2].Value] = m.Groups[3].Success ? null : "";
                }
                else if ((m = Regex.Match(line, @"^set\s+(\w+)\s*=\s*(.+)$", Options)).Success)
                {
                    Assign(m.Groups[1].Value, m.Groups[2].Value);
                }
                else if ((m = Regex.Match(line, @"^(\w+)\s*=\s*(.+)$", Options)).Success)
                {
                    Assign(m.Groups[1].Value, m.Groups[2].Value);
                }
                else
                {
                    Evaluate(line);
                }
            }
            return false;
        }

        private void Assign(string name, string expression)
        {
            Lookup(name);
            variables[name] = Evaluate(expression);
        }

        private object Lookup(string name)
        {
            object value;
            if (!variables.TryGetValue(name, out value))
            {
                throw new COMException("Variable is undefined: '" + name + "'");
            }
            return value;
        }

        private bool Condition(string text)
        {
            Match m = Regex.Match(text, @"^(.+?)\s+is\s+nothing$", Options);
            if (m.Success)
            {
                return Evaluate(m.Groups[1].Value) == null;
            }
            m = Regex.Match(text, @"^(.+?)\s*>\s*(.+)$", Options);
            if (m.Success)
            {
                return Convert.ToDouble(Evaluate(m.Groups[1].Value)) > Convert.ToDouble(Evaluate(m.Groups[2].Value));
            }
            throw new COMException("Syntax error: " + text);
        }

        private object Evaluate(string text)
        {
            int pos = 0;
            object value = Primary(text, ref pos);
            SkipSpaces(text, ref pos);
            if (pos != text.Length)
            {
                throw new COMException("Syntax error: " + text);
            }
            return value;
        }

        private object Primary(string text, ref int pos)
        {
            SkipSpaces(text, ref pos);
            if (pos >= text.Length)
            {
                throw new COMException("Syntax error: " + text);
            }
            if (text[pos] == '"')
            {
                StringBuilder literal = new StringBuilder();
                while (true)
                {
                    if (++pos >= text.Length)
                    {
                        throw new COMException("Unterminated string: " + text);
                    }
                    if (text[pos] == '"')
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == '"')
                        {
                            pos++;
                        }
                        else
                        {
                            pos++;
                            return literal.ToString();
                        }
                    }
                    literal.Append(text[pos]);
                }
            }
            Match number = Regex.Match(text.Substring(pos), @"^-?\d+");
            if (number.Success)
            {
                pos += number.Length;
                return int.Parse(number.Value);
            }
            Match name = Regex.Match(text.Substring(pos), @"^\w+");
            if (!name.Success)
            {
                throw new COMException("Syntax error: " + text);
            }
            pos += name.Length;
            if (pos < text.Length && text[pos] == '.')
            {
                Match member = Regex.Match(text.Substring(++pos), @"^\w+");
                pos += member.Length;
                object target = Lookup(name.Value);
                object[] args = Arguments(text, ref pos);
                if (target == null)
                {
                    throw new COMException("Object required: '" + name.Value + "'");
                }
                return target.GetType().InvokeMember(member.Value,
                    BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase,
                    null, target, args);
            }
            if (pos < text.Length && text[pos] == '(')
            {
                object[] args = Arguments(text, ref pos);
                if (name.Value.Equals("len", StringComparison.OrdinalIgnoreCase) && args.Length == 1)
                {
                    return args[0] == null ? 0 : args[0].ToString().Length;
                }
                if (name.Value.Equals("CreateObject", StringComparison.OrdinalIgnoreCase) && args.Length == 1)
                {
                    return Microsoft.VisualBasic.Interaction.CreateObject((string)args[0]);
                }
                throw new COMException("Unknown function: '" + name.Value + "'");
            }
            if (name.Value.Equals("nothing", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return Lookup(name.Value);
        }

        // The arguments in parentheses at pos, or none where no parenthesis follows.
        private object[] Arguments(string text, ref int pos)
        {
            List<object> args = new List<object>();
            SkipSpaces(text, ref pos);
            if (pos >= text.Length || text[pos] != '(')
            {
                return args.ToArray();
            }
            pos++;
            SkipSpaces(text, ref pos);
            if (pos < text.Length && text[pos] == ')')
            {
                pos++;
                return args.ToArray();
            }
            while (true)
            {
                args.Add(Primary(text, ref pos));
                SkipSpaces(text, ref pos);
                if (pos >= text.Length)
                {
                    throw new COMException("Syntax error: " + text);
                }
                if (text[pos++] == ')')
                {
                    return args.ToArray();
                }
            }
        }

        private static void SkipSpaces(string text, ref int pos)
        {
            while (pos < text.Length && Char.IsWhiteSpace(text[pos]))
            {
                pos++;
            }
        }
    }

    [ProgId("IXVATRA.Project")]
    public class ProjectStandIn : IProject, Project
    {
        internal SharedExpressionContextStandIn context;
        private string statements;

        public void Load(string fullpathname)
        {
            statements = File.ReadAllText(fullpathname);
        }

        public void Run(bool Validate = true)
        {
            if (statements == null || context == null)
            {
                throw new COMException("The project must be loaded and attached to a shared expression context before it runs");
            }
            context.Execute(String.Join("\n", statements.Split('\n').Where(l => !l.TrimStart().StartsWith("'"))));
        }

        public void Save(string directory) { throw new NotSupportedException(); }
        public void Reset() { throw new NotSupportedException(); }
        public string Validate() { throw new NotSupportedException(); }
        public void RunStep(string step_name) { throw new NotSupportedException(); }
        public void Abort() { throw new NotSupportedException(); }
        public IStep get_step(int index) { throw new NotSupportedException(); }
        public IStep AddStep(string name, int type) { throw new NotSupportedException(); }
        public void RemoveStep(string stepname) { throw new NotSupportedException(); }
    }
}
