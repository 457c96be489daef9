namespace Obrefen.CWW
{
    /// <summary>
    /// Pairs a month number with its display name. Both are set only in the constructor and are
    /// read-only afterwards.
    /// </summary>
    public class month
    {
        private int _monthNum;

        private string _monthName;

        public month(int num, string name)
        {
            _monthNum = num;
            _monthName = name;
        }

        public int monthNum
        {
            get
            {
                return _monthNum;
            }
        }

        public string monthName
        {
            get
            {
                return _monthName;
            }
        }
    }
}
