using UnityEngine;
using Xunit;

public class SmokeTests : SceneTest
{
    [Fact]
    public void GameStarts()
    {
        Main iMain = StartGame();
        Assert.NotNull(Field<object>(iMain, "m_aGameApp"));
    }
}
