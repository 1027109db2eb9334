/*
 * Uses reflection to check that ITimeActivity6 exposes every ITimeActivity5 method at the same COM
 * vtable slot, so both interfaces reach the same entry.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using QuickBooks;
using Xunit;

namespace QBConversionTool.Tests
{
    public class InteropTests
    {
        [Fact]
        public void ITimeActivity6CallsEachITimeActivity5MemberThroughTheSameVtableSlot()
        {
            foreach (MethodInfo member in typeof(ITimeActivity5).GetMethods())
            {
                MethodInfo same = typeof(ITimeActivity6).GetMethod(member.Name);
                // The method name is the failure message and shows which member is absent.
                Assert.True(same != null, member.Name);
                Assert.Equal(Marshal.GetComSlotForMethodInfo(member), Marshal.GetComSlotForMethodInfo(same));
            }
        }
    }
}
