using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for JTAJobRules.
    /// </summary>
    public class JTAJobRules : Base
    {
        public JTAJobRules(IGlobalSettings GS)
            : base(GS)
        {
        }

        public enum RuleObject { PageCount = 0, CopyCount = 1 }
        public class MaxValueRule
        {
            public bool Enable = false;
            public int MaxValue = 0;
            public int NewValue = 0;
            public MaxValueRule() { }
            public MaxValueRule(bool en, int maxVal, int newVal)
            {
                Enable = en;
                MaxValue = maxVal;
                NewValue = newVal;
            }
            public string getString()
            {
                // The format is "Enable;MaxValue;NewValue", for example "True;99999;1". Parse
                // reads the same format.
                return Enable.ToString() + del[0] + MaxValue.ToString() + del[0] + NewValue.ToString();
            }
            public static MaxValueRule Parse(string strRule)
            {
                if (strRule == null)
                {
                    return null;
                }
                // Exactly three ';'-separated parts are required. Any wrong count or any part that
                // cannot be parsed gives null rather than a partial rule.
                string[] pieces = strRule.Split(del);
                if (pieces.Length != 3)
                {
                    return null;
                }
                MaxValueRule rule = new MaxValueRule();
                if (!Boolean.TryParse(pieces[0], out rule.Enable)
                    || !Int32.TryParse(pieces[1], out rule.MaxValue)
                    || !Int32.TryParse(pieces[2], out rule.NewValue))
                {
                    return null;
                }
                return rule;
            }
            static char[] del = new char[] { ';' };
        }

        public MaxValueRule GetDefault(RuleObject obj)
        {
            // The defaults are: pages limited to 99999 and copies to 999, with a new value of 1.
            // Both are enabled. Any other object gets a disabled rule with zeros.
            if (obj == RuleObject.PageCount) return new MaxValueRule(true, 99999, 1);
            else if (obj == RuleObject.CopyCount) return new MaxValueRule(true, 999, 1);
            else return new MaxValueRule();
        }
        //note this will load rule from global config.
        public MaxValueRule GetMaxValueRule(RuleObject obj)
        {
            string ruleString;
            if (obj == RuleObject.PageCount) ruleString = GS.gs_agentPageCountRule;
            else if (obj == RuleObject.CopyCount) ruleString = GS.gs_agentCopyCountRule;
            else return new MaxValueRule();

            MaxValueRule rule = MaxValueRule.Parse(ruleString);
            // An unparsable setting is replaced by the default and written back, so the error is
            // logged only once.
            if (rule == null)
            {
                ErrorLog.getInstance().logError("JTAJobRules::GetMaxValueRule: Incorrect Syntax, Parsing failed for one of the job rule String");
                rule = GetDefault(obj);
                SetMaxValueRule(obj, rule);
            }
            return rule;
        }
        //note this will save it to global config.
        public bool SetMaxValueRule(RuleObject obj, MaxValueRule rule)
        {
            // A disabled rule keeps the stored limits and only clears Enable, so values passed
            // with Enable false are ignored. If the stored string cannot be parsed,
            // GetMaxValueRule writes the default before this saves.
            if (!rule.Enable)
            {
                rule = GetMaxValueRule(obj);
                rule.Enable = false;
            }
            if (obj == RuleObject.PageCount) GS.gs_agentPageCountRule = rule.getString();
            else if (obj == RuleObject.CopyCount) GS.gs_agentCopyCountRule = rule.getString();
            else return false;
            return true;
        }
    } //end of class JTAJobRules
}
