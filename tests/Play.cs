using System.Linq;
using I2.Loc;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a player would.
/// </summary>
public static class Play
{
    static Play()
    {
        Scenes.Register();
    }

    /// <summary>
    /// Loads the scene and runs its first frame, in English, with a fixed random seed.
    /// </summary>
    public static void Load(string scene)
    {
        LocalizationManager.CurrentLanguage = "English";
        Random.InitState(7);
        EngineHost.QuitRequested = false;
        EngineHost.LoadScene(scene);
        EngineHost.Log.Clear();
        EngineHost.Frame();
    }

    public static Local PlayGames
    {
        get { return (Local)SYMETRO.Social.SocialPlatformFactory.Instance; }
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static GameObject Find(string name)
    {
        return EngineHost.Objects.First(g => g.name == name);
    }

    public static int Count(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length;
    }

    public static Ant[] LiveAnts()
    {
        return GameObject.FindGameObjectsWithTag("Enemy").Select(g => g.GetComponent<Ant>()).Where(a => a.EnemyHealth() == 4).ToArray();
    }

    public static Ant2[] LiveAnts2()
    {
        return GameObject.FindGameObjectsWithTag("Enemy").Select(g => g.GetComponent<Ant2>()).Where(a => a.EnemyHealth() == 4).ToArray();
    }

    /// <summary>
    /// Rounded to whole pixels.
    /// </summary>
    public static Vector3 ScreenPosition(Component ant)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(ant.transform.position);
        return new Vector3((float)System.Math.Round(screen.x), (float)System.Math.Round(screen.y), 0f);
    }

    public static void Tap(Component ant)
    {
        Vector3 screen = ScreenPosition(ant);
        EngineHost.Tap(screen.x, screen.y);
    }

    /// <summary>
    /// Kills up to that many ants, one as soon as one is there, then plays the round to its end.
    /// </summary>
    public static void PlayRound(int kills)
    {
        EngineHost.Wait(1f);
        while (kills > 0 && Object.FindObjectOfType<GameController>().RoundActive())
        {
            Ant ant = LiveAnts().FirstOrDefault();
            if (ant == null)
            {
                EngineHost.Frame();
                continue;
            }
            Tap(ant);
            kills -= 1;
        }
        EngineHost.Wait(26f);
    }
}
