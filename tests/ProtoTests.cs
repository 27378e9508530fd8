/*
 * Round-trips protocol messages through a ProtoWriterStream and ProtoReaderStream and checks what
 * arrives on the other side. The travel helper makes each trip, optionally into an existing
 * message, which lets tests see how a reused message treats its old list entries and any field the
 * stream omits. The last test checks that ProtoFactory hands a disposed message back reset.
 */
using System.Collections.Generic;
using Proto;
using Xunit;

public class ProtoTests
{
    /// <summary>
    /// Serializes sent, then deserializes the written bytes into the given message, or into a fresh
    /// one the factory builds from T's short class name, such as "Proto10403004".
    /// </summary>
    private static T travel<T>(ProtoMessage sent, T into = null) where T : ProtoMessage
    {
        ProtoWriterStream stream = new ProtoWriterStream();
        sent.Serialize(stream);
        into = into ?? ProtoFactory.Instance().get_instance(typeof(T).Name) as T;
        into.Deserialize(new ProtoReaderStream(stream.ToArray()));
        return into;
    }

    [Fact]
    public void RankRequestCarriesTypeAndPage()
    {
        Proto10403004 read = travel<Proto10403004>(new Proto10403004 { type = 2, page = 5 });
        Assert.Equal(2, read.type);
        Assert.Equal(5, read.page);
    }

    [Fact]
    public void NextRankPageDisposesTheOldEntries()
    {
        Proto50403004 sent = new Proto50403004 { type = 1, page = 1, page_amount = 4 };
        sent.rank_info.AddRange(new[] { new STHistoryRankUnit(), new STHistoryRankUnit() });
        Proto50403004 read = travel<Proto50403004>(sent);
        // Copied because the second trip refills read.rank_info in place.
        List<STHistoryRankUnit> firstPage = new List<STHistoryRankUnit>(read.rank_info);
        Assert.Equal(2, firstPage.Count);
        Assert.Equal(4, read.page_amount);
        sent.page = 2;
        sent.rank_info.RemoveAt(0);
        travel(sent, read);
        Assert.Equal(2, read.page);
        // The one remaining entry is one of the first page's objects, so old entries are recycled
        // rather than replaced by new ones.
        Assert.Contains(Assert.Single(read.rank_info), firstPage);
    }

    [Fact]
    public void LeftTimeReadsZeroWhereTheStreamLeavesItOut()
    {
        Proto50403005 read = travel<Proto50403005>(new Proto50403005 { left_time = 30 });
        Assert.Equal(30, read.left_time);
        // Reuses read, which still holds 30; getting 0 shows that a field absent from the stream
        // is reset, not kept.
        Assert.Equal(0, travel(new Proto50403005(), read).left_time);
    }

    [Fact]
    public void DoubleRechargeCarriesFlagAndRecords()
    {
        Proto51400203 sent = new Proto51400203 { double_recharge = true };
        sent.recharge_record.AddRange(new[] { 3, 9 });
        Proto51400203 read = travel<Proto51400203>(sent);
        Assert.True(read.double_recharge);
        Assert.Equal(new List<int> { 3, 9 }, read.recharge_record);
    }

    [Fact]
    public void ItemListCarriesItemsAndUrl()
    {
        Proto51401462 sent = new Proto51401462 { download_url = "files/pack.zip" };
        sent.item_list.AddRange(new[] { new ProtoItem(), new ProtoItem() });
        Proto51401462 read = travel<Proto51401462>(sent);
        Assert.Equal(2, read.item_list.Count);
        Assert.Equal("files/pack.zip", read.download_url);
    }

    [Fact]
    public void TipsCarryValuesAndEntries()
    {
        Proto51401806 sent = new Proto51401806 { target_value = 10, cur_value = 4, can_get = 1 };
        sent.tipsItem.Add(new TipsItem());
        Proto51401806 read = travel<Proto51401806>(sent);
        Assert.Equal(new[] { 10, 4, 1 }, new[] { read.target_value, read.cur_value, read.can_get });
        Assert.NotNull(Assert.Single(read.tipsItem));
    }

    [Fact]
    public void DisposedMessageComesBackFromThePoolReset()
    {
        Proto10403004 used = new Proto10403004 { type = 3 };
        used.Dispose();
        Proto10403004 next = ProtoFactory.Instance().get_instance("Proto10403004") as Proto10403004;
        Assert.Same(used, next);
        // The same object comes back with type at 0, so Dispose pooled it and cleared its fields.
        Assert.Equal(0, next.type);
    }
}
