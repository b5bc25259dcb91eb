/*
 * Round-trip and ordering checks for the five draw business classes, each taken from BLLFactory as
 * its shared instance. xUnit creates a fresh class instance for every fact, so the constructor's
 * Db.Reset call runs before each one. The first fact passes one row per class through
 * StoreReadUpdateDelete, which runs insert, lookup by key, update and delete through BaseBLL. The
 * second fact inserts rows out of date order and checks the order GetAll returns for each class,
 * plus FindLast for events.
 */
using System;
using System.Linq;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.LuckyDraw.BLL;
using MELNEMEX.LuckyDraw.Entity;
using Xunit;

namespace LuckyDraw.Tests
{
    public class DataTests
    {
        /// <summary>
        /// A fixed moment with hours, minutes and seconds set, so the equality checks after a round
        /// trip also cover the time of day; AddDays on it gives the later timestamps.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 1, 2, 3, 4, 5);

        public DataTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// The listed columns are compared as object arrays, element by element, once after Insert
        /// and once after Update, so any field that fails to round-trip fails the test. id is read
        /// from the same object after Insert, so the key the row holds at that point drives every
        /// lookup, the update and the delete. The final null check proves Delete removed the row
        /// rather than only returning true.
        /// </summary>
        static void StoreReadUpdateDelete<T>(BaseBLL<T> bll, T row, Func<T, string> id, Func<T, object[]> columns, Action<T> change)
            where T : BaseEntity, new()
        {
            Assert.True(bll.Insert(row));
            Assert.Equal(columns(row), columns(bll.FindByID(id(row))));
            change(row);
            Assert.True(bll.Update(row, id(row)));
            Assert.Equal(columns(row), columns(bll.FindByID(id(row))));
            Assert.True(bll.Delete(id(row)));
            Assert.Null(bll.FindByID(id(row)));
        }

        [Fact]
        public void EachTableStoresReadsUpdatesAndDeletesARow()
        {
            StoreReadUpdateDelete(BLLFactory<DrawDesc>.Instance,
                new DrawDescInfo { DrawName = "年会", Note = "n", DrawYear = 2026, EditTime = Day },
                r => r.ID, r => new object[] { r.ID, r.DrawName, r.Note, r.DrawYear, r.EditTime },
                r => { r.DrawName = "春节"; r.DrawYear = 2027; r.EditTime = Day.AddDays(1); });
            // Only the award row is given its ID here; for the other rows the key used is whatever
            // ID the object holds once Insert returns.
            StoreReadUpdateDelete(BLLFactory<DrawAward>.Instance,
                new DrawAwardInfo { ID = "A1", DrawDesc_ID = "D1", AwardsType = "一等奖", AwardsContent = "电脑", Note = "n", EditTime = Day },
                r => r.ID, r => new object[] { r.ID, r.DrawDesc_ID, r.AwardsType, r.AwardsContent, r.Note, r.EditTime },
                r => { r.AwardsContent = "手机"; r.EditTime = Day.AddDays(1); });
            StoreReadUpdateDelete(BLLFactory<DrawNumber>.Instance,
                new DrawNumberInfo { DrawDesc_ID = "D1", DrawNo = "007", UserName = "张三", Sex = "男", Rank = "经理", Note = "n", EditTime = Day },
                r => r.ID, r => new object[] { r.ID, r.DrawDesc_ID, r.DrawNo, r.UserName, r.Sex, r.Rank, r.Note, r.EditTime },
                r => { r.DrawNo = "008"; r.UserName = ""; });
            StoreReadUpdateDelete(BLLFactory<DrawResult>.Instance,
                new DrawResultInfo { DrawDesc_ID = "D1", DrawNo = "007", UserName = "张三", AwardsType = "一等奖", AwardsContent = "电脑", Note = "n", ObtainTime = Day, ObtainYear = 2026, Status = "未领取" },
                r => r.ID, r => new object[] { r.ID, r.DrawDesc_ID, r.DrawNo, r.UserName, r.AwardsType, r.AwardsContent, r.Note, r.ObtainTime, r.ObtainYear, r.Status },
                r => { r.Status = "已领取"; r.ObtainYear = 2027; });
            StoreReadUpdateDelete(BLLFactory<DrawStaff>.Instance,
                new DrawStaffInfo { UserName = "张三", Sex = "男", Rank = "经理", Note = "n", EditTime = Day, Status = "在职" },
                r => r.ID, r => new object[] { r.ID, r.UserName, r.Sex, r.Rank, r.Note, r.EditTime, r.Status },
                r => { r.Rank = "总监"; r.Status = "离职"; });
        }

        [Fact]
        public void EachDataClassListsInTheOrderItsConstructorSets()
        {
            // Days go in as 2, 1, 3 so insertion order differs from date order: a list in
            // insertion order would read D2, D1, D3 and fail every assert below.
            int[] days = { 2, 1, 3 };
            foreach (int d in days)
            {
                BLLFactory<DrawDesc>.Instance.Insert(new DrawDescInfo { DrawName = "D" + d, EditTime = Day.AddDays(d) });
                BLLFactory<DrawAward>.Instance.Insert(new DrawAwardInfo { ID = "A" + d, AwardsType = "A" + d, EditTime = Day.AddDays(d) });
                BLLFactory<DrawNumber>.Instance.Insert(new DrawNumberInfo { DrawNo = "N" + d, EditTime = Day.AddDays(d) });
                // Result rows set ObtainTime instead of EditTime, so that is the only timestamp
                // that differs between them.
                BLLFactory<DrawResult>.Instance.Insert(new DrawResultInfo { DrawNo = "R" + d, ObtainTime = Day.AddDays(d) });
                BLLFactory<DrawStaff>.Instance.Insert(new DrawStaffInfo { UserName = "S" + d, EditTime = Day.AddDays(d) });
            }
            // Awards and numbers oldest first; events, results and staff newest first.
            Assert.Equal(new[] { "D3", "D2", "D1" }, BLLFactory<DrawDesc>.Instance.GetAll().Select(r => r.DrawName));
            Assert.Equal(new[] { "A1", "A2", "A3" }, BLLFactory<DrawAward>.Instance.GetAll().Select(r => r.AwardsType));
            Assert.Equal(new[] { "N1", "N2", "N3" }, BLLFactory<DrawNumber>.Instance.GetAll().Select(r => r.DrawNo));
            Assert.Equal(new[] { "R3", "R2", "R1" }, BLLFactory<DrawResult>.Instance.GetAll().Select(r => r.DrawNo));
            Assert.Equal(new[] { "S3", "S2", "S1" }, BLLFactory<DrawStaff>.Instance.GetAll().Select(r => r.UserName));
            // FindLast on events must agree with the head of the newest-first GetAll list: D3,
            // dated Day plus 3 days.
            Assert.Equal("D3", BLLFactory<DrawDesc>.Instance.FindLast().DrawName);
        }
    }
}
