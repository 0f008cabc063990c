/*
 * A shop purchase writes the save file, and a restart reads achievement state 2 back as 999 money;
 * with no save, money and day start at 0.
 */
using System.IO;
using Xunit;

public class 存档测试 : 游戏测试
{
    [Fact]
    public void 购买属性时存档_下次开局读回成就()
    {
        玩家.成就通关方式5状态 = 2;
        玩家.金钱 = 200;
        执行("open 商店按钮", "click 商店按钮 购买一级体质");
        Assert.True(File.Exists(存档系统.Instance.存档地址));

        宿主.启动();
        Assert.Equal(999, 玩家.金钱);
    }

    [Fact]
    public void 没有存档时从零开局()
    {
        Assert.False(File.Exists(存档系统.Instance.存档地址));
        Assert.Equal(0, 玩家.金钱);
        Assert.Equal(0, 玩家.当前天数);
    }
}
