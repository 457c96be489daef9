using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;

namespace CWWService.Test
{
    [TestClass()]
    public class UsageCounterTests
    {
        [TestMethod()]
        public void UsageCounterTest()
        {
            // The seven-argument constructor and the setters on a default instance must produce
            // the same state. A constructor argument assigned to the wrong field shows up as a
            // mismatch here.
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            // Each setter below matches one constructor argument from the call above, in the same
            // order.
            UsageCounter result = new UsageCounter();
            result.UsageCount = 100;
            result.UsageCountUnit = 0;
            result.CounterTotalType = UsageCounter.TotalType.Total;
            result.Editable = true;
            result.Category = UsageCounter.CategoryType.Sheets;
            // Setting null explicitly covers the case where the constructor is passed a null
            // source. AreEqual treats two nulls as equal.
            result.Source = null;
            result.UsageCntType = UsageCounterType.PagesPrinted;

            Assert.AreEqual(result.CounterTotalType, counter.CounterTotalType);
            Assert.AreEqual(result.Category , counter.Category);
            Assert.AreEqual(result.Editable , counter.Editable);
            Assert.AreEqual(result.Source , counter.Source);
            // Both sides are long, so Equals compares values. This avoids the boxed-type
            // comparison that AreEqual(object, object) would do on mixed numeric types.
            Assert.IsTrue(result.UsageCount.Equals(counter.UsageCount));
            Assert.IsTrue(result.UsageCountUnit.Equals(counter.UsageCountUnit));
            Assert.IsTrue(result.UsageCntType.Equals(counter.UsageCntType));
        }

        [TestMethod()]
        public void SourceTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            // This value differs from the constructor's null, so the assert can only pass if the
            // setter actually stored it.
            string s = "qwerty";
            counter.Source = s;

            Assert.AreEqual(s, counter.Source);
        }

        [TestMethod()]
        public void UsageCountTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            // This is 10 against the constructor's 100, so a setter that kept the old value would
            // fail the assert.
            long k = 10;
            counter.UsageCount = k;

            Assert.AreEqual(k, counter.UsageCount);
        }

        [TestMethod()]
        public void UsageCountUnitTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            // This is 10 against the constructor's 0, so the stored value must come from the
            // setter.
            int k = 10;
            counter.UsageCountUnit = k;

            Assert.AreEqual(k, counter.UsageCountUnit);
        }

        [TestMethod()]
        public void CounterTotalTypeTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            UsageCounter.TotalType k = UsageCounter.TotalType.Total;
            counter.CounterTotalType = k;

            Assert.AreEqual(k, counter.CounterTotalType);
        }

        [TestMethod()]
        public void CategoryTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            UsageCounter.CategoryType k = UsageCounter.CategoryType.Sheets;
            counter.Category = k;

            Assert.AreEqual(k, counter.Category);
        }

        [TestMethod()]
        public void EditableTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            // The constructor passed true, so reading false back shows the setter replaced the
            // value.
            bool f = false;
            counter.Editable = f;

            Assert.AreEqual(f, counter.Editable);
        }

        [TestMethod()]
        public void UsageCntTypeTest()
        {
            UsageCounter counter = new UsageCounter(UsageCounterType.PagesPrinted,
                100, 0, UsageCounter.TotalType.Total, null, true, UsageCounter.CategoryType.Sheets);

            UsageCounterType k = UsageCounterType.PagesPrinted;
            counter.UsageCntType = k;

            Assert.AreEqual(k, counter.UsageCntType);
        }
    }
}
