using UnityEngine;
using Xunit;

/// <summary>A script of the game run on the engine stand-in as Unity runs it.</summary>
public class EngineTests
{
    [Fact]
    public void GameStartFindsTheSpawnedPlayerOnlyAfterItsWait()
    {
        Host.Reset();
        GameObject prefab = Host.Prefab(new GameObject("Player"));
        var start = Scene.Make("GameStart").AddComponent<GameStart>();
        start.gameObject.SetActive(true);
        Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Host.Run(0.08f);
        Assert.True(start.Player_Clone == null);
        Host.Run(0.04f);
        Assert.Equal("Player(Clone)", start.Player_Clone.name);
    }
}
