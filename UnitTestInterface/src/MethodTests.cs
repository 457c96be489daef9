using System.Collections;

namespace UnitTestInterface
{
	/// <summary>
	/// A fixed-capacity list of up to maxNumTests tests that acts as its own enumerator. Only one
	/// foreach can run at a time; each foreach starts again from the first test.
	/// </summary>
	public class MethodTests: IEnumerable,  IEnumerator
	{
        public const int maxNumTests = 100;

        private MethodTest[] testArray;
        private int pos = -1;
        private int length = 0;

        public MethodTests()
		{
            testArray = new MethodTest[maxNumTests];
        }

        /// <summary>
        /// More than maxNumTests tests makes the copy loop throw IndexOutOfRangeException.
        /// </summary>
        public MethodTests( MethodTest[] tests )
        {
            length = tests.Length;
            testArray = new MethodTest[maxNumTests];
            for( int i=0; i<tests.Length; i++ )
                testArray[i] = tests[i];
        }


        // IEnumerator methods required to make foreach statement work
        public bool MoveNext()
        {	if (pos < length-1)
            {    pos++;
                 return true;
            }
            else return false;
        }

        // IEnumerator methods required to make foreach statement work
        public void Reset()
        { pos = -1; }

        // IEnumerator methods required to make foreach statement work
        public object Current
        {
            get { return testArray[pos]; }
        }

        // IEnumerable method required to make foreach statement work
        public IEnumerator GetEnumerator()
        {
            // This returns the same instance after resetting pos, so each foreach starts from the
            // first item.
            Reset();
            return this;
        }

        public bool AddTest( MethodTest test )
        {
            if( length < maxNumTests )
            {
                testArray[length] = test;
                length++;
                return true;
            }
            else return false;
        }

        public int NumTests
        {
            get { return length; }
        }
    }
}
