/*
 * xUnit tests that load a fresh scene per test, step it at 1/60 s a frame and check the label
 * texts and the enemy pool. The player is caught from the spawner's event, subscribed after Load
 * but before the first frame spawns it.
 */
using System.Linq;
using System.Reflection;
using EZObjectPools;
using UnityEngine;
using Welteria.SpaceEvader;
using Xunit;

// One class: the tests run one at a time, as the stand-in's loop is static.
public class GameTests
{
    readonly Scene scene = Scene.Load();
    GameObject player;

    public GameTests()
    {
        scene.PlayerSpawner.SpawnedObject.AddListener(p => player = p);
        Engine.Step();
    }

    static void Run(int _frames) { for (int i = 0; i < _frames; i++) Engine.Step(); }

    GameObject ActiveBeam() => ((EZObjectPool)typeof(EnemySpawner).GetField("pool", BindingFlags.Instance | BindingFlags.NonPublic)
        .GetValue(scene.EnemySpawner)).ObjectList.FirstOrDefault(b => b.activeSelf);

    GameObject NextBeam()
    {
        // Gives up after 600 frames, 10 simulated seconds, and then returns null.
        for (int i = 0; i < 600 && ActiveBeam() == null; i++) Engine.Step();
        return ActiveBeam();
    }

    void MovePlayer(float _x) => player.transform.position = new Vector3(_x, scene.PlayerSpawnPoint.position.y, 0f);

    void HitByNextBeam()
    {
        // Puts the player under the beam's x before it strikes; 100 frames, about 1.7 s, let it
        // hit.
        MovePlayer(NextBeam().transform.position.x);
        Run(100);
    }

    [Fact]
    public void StartPlacesThePlayerAndStartsTheClock()
    {
        Assert.Equal(scene.PlayerSpawnPoint.position, player.transform.position);
        Assert.Equal("Time: 1", scene.TimeLabel.text);
    }

    [Fact]
    public void BeamFadesInStrikesAndGoesBackToThePool()
    {
        // x = 1000 is far outside the beams' ±25 range, so none can touch the player.
        MovePlayer(1000f);
        var beam = NextBeam();
        var collider = beam.GetComponent<Collider>();
        Assert.InRange(beam.transform.position.x, -25f, 25f);
        Assert.Equal(scene.EnemySpawnPoint.position.y, beam.transform.position.y);
        // 55 frames (about 0.9 s) in, the fading beam's collider is still off, 10 frames later it
        // is on, and 95 more end the strike.
        Run(55);
        Assert.False(collider.enabled);
        Run(10);
        Assert.True(collider.enabled);
        Run(95);
        Assert.False(collider.enabled || beam.activeSelf);
    }

    [Fact]
    public void ContactEndsTheGame()
    {
        HitByNextBeam();
        // Drops the six characters of "Time: ", keeping the count at game over.
        string time = scene.TimeLabel.text.Substring(6);
        Run(200);
        Assert.Equal("Time: " + time, scene.TimeLabel.text);
        Assert.Equal("Best: " + time, scene.BestLabel.text);
        Assert.Equal("Game over: " + time, scene.GameOverLabel.text);
        Assert.Null(ActiveBeam());
    }

    [Fact]
    public void RestartIsIgnoredWhilePlayingThenStartsANewGameThatKeepsTheBestTime()
    {
        MovePlayer(1000f);
        // 560 frames, about 9.3 s, out of every beam's reach; the restart is ignored, so the clock
        // keeps counting to 10.
        Run(560);
        scene.Restarter.Restart();
        Engine.Step();
        Assert.Equal("Time: 10", scene.TimeLabel.text);
        HitByNextBeam();
        string best = scene.BestLabel.text, firstGameOver = scene.GameOverLabel.text;
        scene.Restarter.Restart();
        Assert.Equal(scene.PlayerSpawnPoint.position, player.transform.position);
        Run(200);
        // 200 frames after the restart, about 3.3 s: the clock counts again from the restart, and
        // no beam has appeared yet.
        Assert.Equal("Time: 4", scene.TimeLabel.text);
        Assert.Null(ActiveBeam());
        Run(30);
        Assert.False(ActiveBeam().GetComponent<Collider>().enabled);
        HitByNextBeam();
        Assert.NotEqual(firstGameOver, scene.GameOverLabel.text);
        Assert.Equal(best, scene.BestLabel.text);
    }

    [Fact]
    public void DisabledGameEventListenerNoLongerResponds()
    {
        // Deactivating runs OnDisable, which unregisters the listener, so game over reaches
        // nothing and the label is never written.
        scene.GameOverListener.gameObject.SetActive(false);
        HitByNextBeam();
        Assert.Null(scene.GameOverLabel.text);
    }
}
