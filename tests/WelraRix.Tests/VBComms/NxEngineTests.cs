/*
 * Runs CompleteSequentialField on an engine built directly with new, passing the macro name either
 * as a string or inside a one-element array.
 */
using WelraRix.VB.Comms;
using Xunit;

namespace WelraRix.Tests.VBComms
{
    // The macros NxEngine runs on its own, without the client's cache.
    public class NxEngineTests
    {
        [Fact]
        public void SequentialFieldKeepsASavedKey()
        {
            var engine = new NxEngine();
            object macro = "CompleteSequentialField";
            object args = new object[] { "", "Booking", "BookNum", "12abc", null };
            int errorNum = -1;
            string errorDesc = "";

            // With five arguments, the result goes into args[4]. From "12abc" it is 12.
            Assert.True(engine.RunMacro(ref macro, ref args, ref errorNum, ref errorDesc));
            Assert.Equal(0, errorNum);
            Assert.Equal(12, ((object[])args)[4]);
        }

        [Fact]
        public void ShortSequentialFieldArgumentsAreLeftAlone()
        {
            var engine = new NxEngine();
            // The name is given lowercase inside an array and is still handled, as the zero
            // errorNum shows.
            object macro = new object[] { "completesequentialfield" };
            object args = new object[] { "", "Booking", "BookNum", "5" };
            int errorNum = -1;
            string errorDesc = "";

            Assert.True(engine.RunMacro(ref macro, ref args, ref errorNum, ref errorDesc));
            Assert.Equal(0, errorNum);
            // With only four arguments, no result slot is added.
            Assert.Equal(4, ((object[])args).Length);
        }
    }
}
