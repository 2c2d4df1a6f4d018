/*
 * Reads and writes the site's point rules, page sizes, refresh interval and word filter through
 * ConfigTool. Each test compares the shipped value with the value read back after setting it.
 * Site.Run copies the shipped file back before every job, so these writes do not carry over
 * between tests.
 */
using SYVIREX.Tools;
using Xunit;

namespace SYVIREX.Tests
{
    /// <summary>
    /// ConfigTool on the site's copy of SYVIREXConfig.xml, laid anew for each test.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Writing the name "Other" changes the reply rule, so setting it to 4 replaces the 3 just
        /// set.
        /// </summary>
        [Fact]
        public void PointRules()
        {
            int[] result = Site.Run(() =>
            {
                int[] shipped = { ConfigTool.GetPointRule("NewPost"), ConfigTool.GetPointRule("Revert") };
                ConfigTool.SetPointRule(7, "NewPost");
                ConfigTool.SetPointRule(3, "Revert");
                ConfigTool.SetPointRule(4, "Other");
                return new[] { shipped[0], shipped[1], ConfigTool.GetPointRule("NewPost"), ConfigTool.GetPointRule("Revert") };
            });

            Assert.Equal(new[] { 5, 2, 7, 4 }, result);
        }

        /// <summary>
        /// Reading "Other" returns the PostView size, so it gives 15.
        /// </summary>
        [Fact]
        public void PageSizes()
        {
            int[] result = Site.Run(() =>
            {
                int[] shipped = { ConfigTool.GetPageSize("BoardView"), ConfigTool.GetPageSize("PostView") };
                ConfigTool.SetPageSize(25, "BoardView");
                ConfigTool.SetPageSize(15, "PostView");
                return new[] { shipped[0], shipped[1], ConfigTool.GetPageSize("BoardView"), ConfigTool.GetPageSize("Other") };
            });

            Assert.Equal(new[] { 20, 10, 25, 15 }, result);
        }

        [Fact]
        public void RefreshInterval()
        {
            int[] result = Site.Run(() =>
            {
                int shipped = ConfigTool.GetInterval();
                ConfigTool.SetInterval(60);
                return new[] { shipped, ConfigTool.GetInterval() };
            });

            Assert.Equal(new[] { 30, 60 }, result);
        }

        /// <summary>
        /// The filter is stored exactly as given, the empty entry included.
        /// </summary>
        [Fact]
        public void WordFilter()
        {
            string[] result = Site.Run(() =>
            {
                string shipped = ConfigTool.GetFilter();
                ConfigTool.SetFilter("广告,spam,,垃圾");
                return new[] { shipped, ConfigTool.GetFilter() };
            });

            Assert.Equal(new[] { "广告,垃圾", "广告,spam,,垃圾" }, result);
        }
    }
}
