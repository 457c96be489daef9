using UnitTestInterface;
using Xunit;

namespace UnitTestInterface.Tests
{
    public class Divider : ITestMe
    {
        public int Divide(int a, int b, out int remainder) { remainder = a % b; return a / b; }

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
        public void TheListHoldsAtMostMaxNumTests()
        {
            var tests = new MethodTests();
            for (int i = 0; i < MethodTests.maxNumTests; i++)
                Assert.True(tests.AddTest(new MethodTest()));
            Assert.False(tests.AddTest(new MethodTest()));
        }
    }
}
