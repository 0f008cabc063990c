/*
 * Base for all game tests: each one gets its own save folder through the variable that
 * persistentDataPath reads, a random seed of 7 and a fresh host start. Dispose resets the engine
 * and deletes the folder. Tests run one at a time, since they share the process environment and
 * the static engine state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 每个测试一次新的开局,存档放在自己的临时目录里
public abstract class 游戏测试 : IDisposable
{
    readonly string 存档目录 = Path.Combine(Path.GetTempPath(), "存档测试" + Guid.NewGuid().ToString("N"));

    protected 游戏测试()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", 存档目录);
        UnityEngine.Random.InitState(7);
        宿主.启动();
    }

    protected static 人物属性 玩家 => 人物属性.Instance;
    protected static 战斗逻辑 战斗 => 战斗逻辑.Instance;

    protected static string 执行(params string[] 命令)
    {
        StringWriter 输出 = new StringWriter();
        foreach (string 命令行 in 命令)
        {
            宿主.执行(命令行, 输出);
        }
        return 输出.ToString();
    }

    protected static GameObject 物体(string 名称) => Engine.Objects.First(o => o.name == 名称);

    // 击败出战的敌人,等一帧让战斗结束检测执行
    protected static void 击败敌人()
    {
        敌人血条.Instance.当前生命 = -1;
        执行("wait 0.02");
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(存档目录))
        {
            Directory.Delete(存档目录, true);
        }
    }
}
