using System.IO;
using FenbeNex;
using ProtoBuf;
using Xunit;

public class TableTests
{
    [Fact]
    public void TextTableKeepsItsColumnsThroughProtobuf()
    {
        var table = new Language();
        table.mSzDataList.Add(new LanguageItem { mID = 3, cnValue = "cn", enValue = "Notice", viValue = "vi", thValue = "th", inValue = "Pemberitahuan" });
        table.mSzDataList.Add(new LanguageItem { mID = 0, enValue = "zero" });

        var stream = new MemoryStream();
        Serializer.Serialize(stream, table);
        stream.Position = 0;
        Language back = Serializer.Deserialize<Language>(stream);

        Assert.Equal(2, back.mSzDataList.Count);
        LanguageItem row = back.mSzDataList[0];
        Assert.Equal(3, row.mID);
        Assert.Equal("Notice", row.enValue);
        Assert.Equal("th", row.thValue);
        Assert.Equal("Pemberitahuan", row.inValue);
        Assert.Equal("vi", row.viValue);
        Assert.Equal(0, back.mSzDataList[1].mID);
        Assert.Equal("", back.mSzDataList[1].cnValue);
    }
}
