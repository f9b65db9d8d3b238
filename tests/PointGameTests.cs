using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ClientProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PointGameTests
{
    const string Table = "Canvas/RootForPointGame/";
    const string MyTurn = """{"iCharId":2,"remaindSec":10,""";

    /// <summary>
    /// Logs in and enters a 3D domino room (game 5, room type 1) for five: the player ("7") sits on
    /// chair 2 (place 0), "8" on chair 3 (place 1), "9" on chair 0 (place 4).
    /// </summary>
    static TestServer Enter()
    {
        Debug.LastException = null;
        var server = new TestServer();
        Harness.Login(server);
        server.Send("""
            {"cmd":31,"body":{"result":true,"gameid":"5","roomid":"p1","roomInfo":{"roomtype":1,"maxmember":5},"memberlist":[
              {"id":"7","name":"Ann","chair":2,"jetton":5000},{"id":"8","name":"Bob","chair":3,"jetton":23456},{"id":"9","name":"Cy","chair":0,"jetton":700}]}}
            """.Replace("\n", ""));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/RootForPointGame") != null), "no table");
        Host.Frame();
        return server;
    }

    static void Game(TestServer server, int sub, string body)
    {
        server.Send(JsonSerializer.Serialize(new { cmd = 11, gameid = "5", subcmd = sub, body = new { privatedata = body } }));
    }

    static GameObject Find(string path) => Harness.Find(Table + path);
    static bool Active(string path) => Find(path).activeSelf;
    static string Text(string path) => Harness.Text(Table + path);
    static string Mesh3D(string path) => Find(path).GetComponent<TextMesh>().text;
    static Transform Tile(int place, int i) => Find("Table/Place" + place + "/Cards/T" + i).transform;
    static bool FaceUp(Transform tile) => Mathf.Abs(tile.localEulerAngles.z) < 1f || Mathf.Abs(tile.localEulerAngles.z - 360f) < 1f;

    const string Start = """{"button":3,"playerIdList":[{"charId":2,"playerNickName":"Ann","totalJetton":5000},{"charId":3,"playerNickName":"Bob","totalJetton":23456},{"charId":0,"playerNickName":"Cy","totalJetton":700}]}""";

    [Fact]
    public void TableOpensTheSeatsOfItsSizeTurnedToThePlayerAndDealsThePlayersHandFaceUp()
    {
        using var server = Enter();
        Assert.Equal(new[] { true, true, true, false, true, true, false }, Enumerable.Range(0, 7).Select(p => Active("Table/Place" + p + "/Cards")));
        Assert.False(Active("Table/Place3/Info") || Active("Table/Place6/Bet"));
        Assert.Equal(new[] { "Ann", "Bob", "Cy" }, new[] { 0, 1, 4 }.Select(p => Mesh3D("Table/Place" + p + "/Info/Root/Name")));
        Assert.Equal("23,456", Mesh3D("Table/Place1/Info/Root/Chips"));

        Game(server, 7, Start);
        Assert.True(Harness.Until(() => Enumerable.Range(0, 28).Count(i => Active("Table/Mid/Fake" + i)) == 20));
        Game(server, 1, """{"isFirstTurn":true,"cardList":[12,34,56]}""");
        Assert.True(Harness.Until(() => Enumerable.Range(0, 28).Count(i => Active("Table/Mid/Fake" + i)) == 11));
        Host.Advance(2.5f);
        Assert.Equal(new[] { "domino8", "domino19", "domino26" }, Enumerable.Range(0, 3).Select(i => Tile(0, i).GetComponent<MeshFilter>().mesh.name));
        Assert.True(Enumerable.Range(0, 3).All(i => FaceUp(Tile(0, i)) && Tile(0, i).gameObject.activeSelf));
        Assert.False(Tile(0, 3).gameObject.activeSelf);
        Assert.True(Enumerable.Range(0, 3).All(i => !FaceUp(Tile(1, i)) && Tile(1, i).gameObject.activeSelf && Tile(4, i).gameObject.activeSelf));
        Assert.False(Tile(2, 0).gameObject.activeSelf);
        Assert.Equal(Find("Table/Place1/Cards").transform.TransformPoint(new Vector3(0.24f, 0, 0)), Tile(1, 2).position);
        Assert.Equal(Find("Table/Place1/Info/D").transform.position, Find("Table/D").transform.position);
        Assert.Null(Debug.LastException);
    }
}
