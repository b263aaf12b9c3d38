/*
 * Checks how Arguments parses switches given with -, -- or /, whose values follow as the next
 * argument or after = with quotes stripped. A bare switch reads as "true", lookup ignores case,
 * and a missing key gives null.
 */
using CommandLine.Utility;
using Xunit;

namespace Smart6.Tests
{
    /// <summary>TimeRepair: the command-line parser, the one part of the restore window that runs here.</summary>
    public class RestoreTests
    {
        [Fact]
        public void Arguments_TakeEachSwitchFormAndValue()
        {
            Arguments args = new Arguments(new[] { "-name", "value", "--flag", "/path=\"C:\\a b\"", "-quoted", "'x y'", "-last" });

            Assert.Equal("value", args["name"]);
            Assert.Equal("true", args["flag"]);
            Assert.Equal("C:\\a b", args["path"]);
            Assert.Equal("x y", args["quoted"]);
            Assert.Equal("true", args["last"]);
            Assert.Equal("value", args["NAME"]);
            Assert.Null(args["missing"]);
        }

        [Fact]
        public void Arguments_KeepTheFirstValue_DropStrayValues_AndKeepLaterEquals()
        {
            // The first value wins, a leading stray value is dropped, and only the first = splits.
            Arguments args = new Arguments(new[] { "stray", "-a=1", "-a=2", "-b=x=y" });

            Assert.Equal("1", args["a"]);
            Assert.Equal("x=y", args["b"]);
            Assert.Null(args["stray"]);
        }
    }
}
