using UnitTestInterface;
using Xunit;

namespace UnitTestInterface.Tests
{
    public class Divider : ITestMe
    {
        public int Divide(int a, int b, out int remainder) { remainder = a % b; return a / b; }
        public int Digits(int n, out int[] digits) { digits = new[] { n / 10, n % 10 }; return 2; }
        public int Words(int n, out string[] words) { words = new[] { "four", "two" }; return 2; }

        public bool TestMe()
        {
            var tests = new MethodTests();
            tests.AddTest(new MethodTest("Divide", new object[] { 7, 2, 0 }, new object[] { null, null, 1 }, 3));
            tests.AddTest(new MethodTest("Divide", new object[] { 9, 3, 0 }, new object[] { null, null, 0 }, 3));
            bool ok = true;
            foreach (MethodTest t in tests)
                ok &= t.TestIt(GetType(), this);
            return ok;
        }
    }

    public class MethodTestTests
    {
        [Fact]
        public void ClassRunsItsOwnMethodTests()
        {
            Assert.True(new Divider().TestMe());
        }

        [Theory]
        [InlineData(4, 1)]   // wrong return value
        [InlineData(3, 2)]   // right return value, wrong out value
        public void AMismatchFailsTheTest(int expectedReturn, int expectedRemainder)
        {
            var t = new MethodTest("Divide", new object[] { 7, 2, 0 }, new object[] { null, null, expectedRemainder }, expectedReturn);
            Assert.False(t.TestIt(typeof(Divider), new Divider()));
        }

        [Fact]
        public void AnExceptionInTheMethodFailsTheTest()
        {
            var t = new MethodTest("Divide", new object[] { 7, 0, 0 }, new object[] { null, null, 0 }, 0);
            Assert.False(t.TestIt(typeof(Divider), new Divider()));
        }

        [Fact]
        public void ArrayOutValuesAreComparedInFull()
        {
            Assert.True(new MethodTest("Digits", new object[] { 42, null }, new object[] { null, new[] { 4, 2 } }, 2).TestIt(typeof(Divider), new Divider()));
            Assert.False(new MethodTest("Words", new object[] { 42, null }, new object[] { null, new[] { "four", "two", "one" } }, 2).TestIt(typeof(Divider), new Divider()));
        }

        [Fact]
        public void ASecondForeachRunsTheTestsAgain()
        {
            var tests = new MethodTests();
            tests.AddTest(new MethodTest("Divide", new object[] { 7, 2, 0 }, new object[] { null, null, 1 }, 3));
            foreach (MethodTest t in tests) { }
            int runs = 0;
            foreach (MethodTest t in tests)
                runs++;
            Assert.Equal(1, runs);
        }

        [Fact]
        public void TheListHoldsAtMostMaxNumTests()
        {
            var tests = new MethodTests();
            for (int i = 0; i < MethodTests.maxNumTests; i++)
                Assert.True(tests.AddTest(new MethodTest()));
            Assert.False(tests.AddTest(new MethodTest()));
        }
    }
}
