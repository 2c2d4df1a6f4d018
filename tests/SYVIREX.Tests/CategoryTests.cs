/*
 * Tests the category business layer: adding, renaming, moving, removing, looking up and paging
 * categories, each run through Site.Run on emptied tables. NewCategory sets only the name, so
 * every place seen here is either assigned by Add or set explicitly. Names renders each category
 * as "Name@Place" for ordered comparison.
 */
using System.Collections.Generic;
using SYVIREX.Entity;
using SYVIREX.Factory;
using SYVIREX.IBLL;
using Xunit;

namespace SYVIREX.Tests
{
    public class CategoryTests
    {
        internal static MotherBoardInfo NewCategory(string name)
        {
            MotherBoardInfo category = new MotherBoardInfo();
            category.Name = name;
            return category;
        }

        internal static string[] Names(IList<MotherBoardInfo> categories)
        {
            List<string> names = new List<string>();
            foreach (MotherBoardInfo category in categories) names.Add(category.Name + "@" + category.Place);
            return names.ToArray();
        }

        /// <summary>
        /// The two categories get places 1 and 2. Renaming the first and moving it to 5 puts it
        /// after 生活 in GetAll, which orders by place, and removing it leaves 生活 alone.
        /// </summary>
        [Fact]
        public void AddUpdateAndRemove()
        {
            object[] result = Site.Run(() =>
            {
                IMotherBoardBLL categories = BLLFactory.CreateMotherBoardBLL();
                bool added = categories.Add(NewCategory("技术"));
                categories.Add(NewCategory("生活"));
                MotherBoardInfo first = categories.GetByName("技术");
                first.Name = "编程";
                first.Place = 5;
                bool updated = categories.UpdateInformation(first);
                string[] afterUpdate = Names(categories.GetAll());
                bool removed = categories.Remove(first.ID);
                return new object[] { added, updated, afterUpdate, removed, categories.GetByID(first.ID), Names(categories.GetAll()) };
            });

            Assert.True((bool)result[0]);
            Assert.True((bool)result[1]);
            Assert.Equal(new[] { "生活@2", "编程@5" }, result[2]);
            Assert.True((bool)result[3]);
            Assert.Null(result[4]);
            Assert.Equal(new[] { "生活@2" }, result[5]);
        }

        /// <summary>
        /// A new category takes one more than the highest place, not the count: with a at 7, b gets
        /// 8 rather than 2.
        /// </summary>
        [Fact]
        public void AddPlacesAfterTheHighestEvenWithGaps()
        {
            string[] result = Site.Run(() =>
            {
                IMotherBoardBLL categories = BLLFactory.CreateMotherBoardBLL();
                categories.Add(NewCategory("a"));
                MotherBoardInfo a = categories.GetByName("a");
                a.Place = 7;
                categories.UpdateInformation(a);
                categories.Add(NewCategory("b"));
                return Names(categories.GetAll());
            });

            Assert.Equal(new[] { "a@7", "b@8" }, result);
        }

        /// <summary>
        /// Places follow insertion order, 1 to 3. GetByPage takes the page and then the size, so
        /// pages of 2 give a and b, then c, then an empty list for page 3.
        /// </summary>
        [Fact]
        public void LookUpAndList()
        {
            object[] result = Site.Run(() =>
            {
                IMotherBoardBLL categories = BLLFactory.CreateMotherBoardBLL();
                foreach (string name in new[] { "a", "b", "c" }) categories.Add(NewCategory(name));
                MotherBoardInfo b = categories.GetByName("b");
                return new object[] {
                    categories.GetByID(b.ID).Name, categories.GetByName("z"), Names(categories.GetAll()),
                    Names(categories.GetByPage(1, 2)), Names(categories.GetByPage(2, 2)), Names(categories.GetByPage(3, 2)),
                    categories.GetCount() };
            });

            Assert.Equal("b", result[0]);
            Assert.Null(result[1]);
            Assert.Equal(new[] { "a@1", "b@2", "c@3" }, result[2]);
            Assert.Equal(new[] { "a@1", "b@2" }, result[3]);
            Assert.Equal(new[] { "c@3" }, result[4]);
            Assert.Empty((string[])result[5]);
            Assert.Equal(3, result[6]);
        }
    }
}
