using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Obrefen.Installer.Platform.Core.Bootstrapper
{
    public class Parser : LoggingClass
    {
        public static bool ParseOSCondition(string OSCondition)
        {
            // Upper-casing lets lower-case input match the method names and the TRUE/FALSE tokens
            // used below.
            OSCondition = OSCondition.ToUpper();

            OSConditions osConditions = new OSConditions();
            // Every public method declared on OSConditions becomes a recognised condition name, so
            // adding a public method there also changes what this parser matches.
            List<MethodInfo> methods = osConditions.GetType().GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public).ToList();

            // iterate over the methods and get all available method names
            string methodsRegex = "";
            foreach (MethodInfo method in methods)
            {
                methodsRegex = methodsRegex + method.Name + "|";
            }

            // throw exception if there are no methods represented
            if (String.IsNullOrEmpty(methodsRegex))
                throw new Exception("Error! No os condition methods are defined");

            // The names form a plain alternation such as "A|B|C", so each name is read as a regex
            // pattern and is not escaped.
            methodsRegex = methodsRegex.TrimEnd('|');

            // find the type of OS condition in the OSCondition string. for now this would only be in method calls
            MatchCollection mc = Regex.Matches(OSCondition, methodsRegex);

            // if we find an OS condition
            while (mc != null && mc.Count > 0)
            {
                // find the first match
                Match result = mc.Cast<Match>().First();

                // The arguments are taken from the first "(" and ")" after the match, so arguments
                // must not contain parentheses themselves.
                int index = OSCondition.IndexOf("(", result.Index) + 1;
                int lastIndex = OSCondition.IndexOf(")", result.Index) - 1;

                // get condition arguments
                var conditionArgs = OSCondition.Substring(index, lastIndex - index + 1).Split(',');

                // parsing the first because we need to know them type so that we can parse using the generic method
                // this one in particular is coded so that it doesn't need to be overwritten
                dynamic productType;
                // Only this condition takes an OSType name as its first argument; every other
                // condition expects an integer there.
                if (result.Value.Trim() == "XI_OS_VER_PRODUCT_TYPE")
                    productType = (OSConditions.OSType)Enum.Parse(typeof(OSConditions.OSType), conditionArgs[0].Trim());
                else
                    productType = Convert.ToInt32(conditionArgs[0].Trim());
                dynamic cond = (OSConditions.OSConditionOperator)Enum.Parse(typeof(OSConditions.OSConditionOperator), conditionArgs[1].Trim());

                // get all methods from OSCondition to figure out which one we need to call
                MethodInfo method = methods.Where(m => m.Name == result.Value.Trim()).First();

                // A fresh instance is used for each call, so the condition methods cannot share
                // state between evaluations.
                var res = (bool)(method.Invoke(new OSConditions(), new object[] { productType, cond }));

                // replace the OS condition with the calculated value
                OSCondition = OSCondition.Remove(result.Index, lastIndex - result.Index + 2);
                OSCondition = OSCondition.Insert(result.Index, res.ToString().ToUpper());

                // search for next condition
                mc = Regex.Matches(OSCondition, methodsRegex);
            }

            // Spaces are removed so that patterns like "TRUE & FALSE" match the table below.
            OSCondition = OSCondition.Replace(" ", "");

            // Double operators become single characters; a lone "|" or "&" is also accepted, with
            // the same meaning.
            OSCondition = OSCondition.Replace("||", "|");
            OSCondition = OSCondition.Replace("&&", "&");

            // Each pass folds the innermost two-operand pieces; for example "(TRUE|FALSE)&TRUE"
            // becomes "(TRUE)&TRUE", then "TRUE&TRUE", then "TRUE".
            while (OSCondition != "TRUE" && OSCondition != "FALSE")
            {
                // hack to check if the strings are being parsed correctly
                bool correct = false;

                // handle all combinations
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict["TRUE|TRUE"] = "TRUE";
                dict["TRUE|FALSE"] = "TRUE";
                dict["FALSE|TRUE"] = "TRUE";
                dict["FALSE|FALSE"] = "FALSE";
                dict["TRUE&TRUE"] = "TRUE";
                dict["TRUE&FALSE"] = "FALSE";
                dict["FALSE&TRUE"] = "FALSE";
                dict["FALSE&FALSE"] = "FALSE";
                dict["!TRUE"] = "FALSE";
                dict["!FALSE"] = "TRUE";
                dict["(TRUE)"] = "TRUE";
                dict["(FALSE)"] = "FALSE";

                foreach (var key in dict.Keys.OrderBy(k => !k.StartsWith("!")))
                {
                    // There is no operator precedence beyond negation; negations are reduced first,
                    // then substitutions follow the dictionary's enumeration order, so mixed "|" and
                    // "&" without parentheses may not follow the usual precedence.
                    if (OSCondition.Contains(key))
                    {
                        correct = true;
                        OSCondition = OSCondition.Replace(key, dict[key]);
                    }
                }

                // A pass that changes nothing means the string contains something the table cannot
                // reduce, so the loop throws instead of repeating forever.
                if (correct == false && (OSCondition != "TRUE" && OSCondition != "FALSE"))
                    throw new Exception("Error: condition was not parsed correctly. Final String: " + OSCondition);
            }

            return Convert.ToBoolean(OSCondition);
        }
    }
}
