using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text.RegularExpressions;


namespace Obrefen.Installer.Platform.Core.Bootstrapper
{
    public class Parser : LoggingClass
    {
        /// <summary>
        /// A condition string names OSConditions methods with their arguments, such as
        /// XI_OS_VER_MAJORVERSION(6, VER_GREATER_EQUAL), joined with &amp;&amp;, ||, ! and
        /// parentheses. Each call is replaced by its result, then the expression is reduced to TRUE
        /// or FALSE.
        /// </summary>
        public static bool ParseOSCondition(string OSCondition)
        {
            // Convert to upper for case insensitive
            OSCondition = OSCondition.ToUpper();

            // Get all methods defined in the OSConditions class
            OSConditions conditionToMethod = new OSConditions();
            // Instance methods are included, but only the static condition methods have the
            // argument pattern that the loop below expects.
            List<MethodInfo> lMethods = new List<MethodInfo>(conditionToMethod.GetType().GetMethods(BindingFlags.Public |
                                                                                                    BindingFlags.Static |
                                                                                                    BindingFlags.Instance |
                                                                                                    BindingFlags.DeclaredOnly));

            // Set up regular expressions to include all defined method
            string allFindString = "";
            foreach (MethodInfo m in lMethods)
            {
                // Method names go into the pattern unescaped and in reflection order. If one name
                // were a prefix of another, the shorter could match first.
                allFindString += m.Name + "|";
            }

            if (string.IsNullOrEmpty(allFindString))
                throw new Exception("Error! No os condition methods are defined");

            allFindString = allFindString.TrimEnd(new char[] { '|' });

            // Parse through the string looking for a method name to execute
            MatchCollection methodMatches = Regex.Matches(OSCondition, allFindString);
            while (methodMatches != null && methodMatches.Count > 0)
            {
                Match methodMatch = methodMatches.Cast<Match>().First();
                // The call's arguments run from the first "(" after the name to the first ")".
                // Arguments cannot contain parentheses.
                int leftParenth = OSCondition.IndexOf("(", methodMatch.Index);
                int rightParenth = OSCondition.IndexOf(")", methodMatch.Index);
                // Exactly two comma-separated arguments are expected. Fewer throw
                // IndexOutOfRangeException, and extra ones are ignored.
                string[] args = OSCondition.Substring(leftParenth + 1, rightParenth - leftParenth - 1).Split(',');
                object firstParameter;
                // The product type parameter is an OSType enum, version parameters are numbers
                // The second parameter is always an OSConditionOperator
                if (methodMatch.Value.Trim() == "XI_OS_VER_PRODUCT_TYPE")
                {
                    // Enum names are matched after the whole string was upper-cased, which works
                    // because all enum names are upper case.
                    firstParameter = Enum.Parse(typeof(OSConditions.OSType), args[0].Trim());
                }
                else
                {
                    firstParameter = Convert.ToInt32(args[0].Trim());
                }
                object anotherParameter = Enum.Parse(typeof(OSConditions.OSConditionOperator), args[1].Trim());

                // Run the method identified and set it up to replace the whole method in the string
                MethodInfo methodToRun = (from m in lMethods
                                          where m.Name == methodMatch.Value.Trim()
                                          select m).First();

                // The call goes through a new instance, but the static methods ignore it.
                bool methodReturn = (bool)methodToRun.Invoke(new OSConditions(), new object[] { firstParameter, anotherParameter });
                OSCondition = OSCondition.Remove(methodMatch.Index, rightParenth - methodMatch.Index + 1);
                OSCondition = OSCondition.Insert(methodMatch.Index, methodReturn.ToString().ToUpper());
                // The string is searched again after each replacement, because every earlier match
                // index is now stale.
                methodMatches = Regex.Matches(OSCondition, allFindString);
            }

            // Clean up spaces in string and doubled ORs and ANDs
            OSCondition = OSCondition.Replace(" ", "");
            // Doubled operators are collapsed before reduction, so single | and & are treated the
            // same.
            OSCondition = OSCondition.Replace("||", "|");
            OSCondition = OSCondition.Replace("&&", "&");

            // Set up dictionary for replacement combos
            Dictionary<string, string> replaceCombos = new Dictionary<string, string>();
            // Keys are regular expressions, tried in the order added (a Dictionary with no removals
            // enumerates in insertion order), which is precedence order: NOT, parentheses, AND, then OR
            replaceCombos[@"!TRUE"] = "FALSE";
            replaceCombos[@"!FALSE"] = "TRUE";
            replaceCombos[@"\(TRUE\)"] = "TRUE";
            replaceCombos[@"\(FALSE\)"] = "FALSE";
            replaceCombos[@"TRUE&TRUE"] = "TRUE";
            replaceCombos[@"TRUE&FALSE"] = "FALSE";
            replaceCombos[@"FALSE&TRUE"] = "FALSE";
            replaceCombos[@"FALSE&FALSE"] = "FALSE";
            replaceCombos[@"(?<![&!])TRUE\|TRUE(?!&)"] = "TRUE";
            replaceCombos[@"(?<![&!])TRUE\|FALSE(?!&)"] = "TRUE";
            replaceCombos[@"(?<![&!])FALSE\|TRUE(?!&)"] = "TRUE";
            replaceCombos[@"(?<![&!])FALSE\|FALSE(?!&)"] = "FALSE";

            // Go through the boolean expression starting on the inside and reducing to true or false
            while (OSCondition != "TRUE" && OSCondition != "FALSE")
            {
                bool matchMade = false;
                foreach (string regexValue in replaceCombos.Keys)
                {
                    if (Regex.IsMatch(OSCondition, regexValue))
                    {
                        matchMade = true;
                        OSCondition = Regex.Replace(OSCondition, regexValue, replaceCombos[regexValue]);
                        break;
                    }
                }

                if (!matchMade)
                {
                    // When no rule applies and the text is still not a single value, the
                    // expression is malformed, so an exception is thrown instead of looping
                    // forever.
                    if (OSCondition != "TRUE" && OSCondition != "FALSE")
                    {
                        throw new Exception("Error: condition was not parsed correctly. Final String: " + OSCondition);
                    }
                }
            }

            // Convert.ToBoolean accepts "TRUE" and "FALSE" whatever their case.
            return Convert.ToBoolean(OSCondition);
        }
    }
}
