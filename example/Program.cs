// The start: Load builds and wires the game's scene; Main runs it in real time, and Enter clicks Restart.
using System;
using System.Reflection;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using Welteria.Events;
using Welteria.SpaceEvader;

public class Scene
{
    public PlayerSpawner PlayerSpawner;
    public EnemySpawner EnemySpawner;
    public Restarter Restarter;
    /// <summary>
    /// Initialisers run inside new Scene(), after Engine.Reset; players start at y = -5 and beams
    /// at y = 3.
    /// </summary>
    public Transform PlayerSpawnPoint = Point(-5f), EnemySpawnPoint = Point(3f);
    public TextMeshProUGUI TimeLabel, BestLabel, GameOverLabel;
    public GameEventListener GameOverListener;

    public static Scene Load()
    {
        // Clears the last scene's objects, coroutines and invokes so each Load starts at time
        // zero.
        Engine.Reset();
        var scene = new Scene();
        GameEvent gameOver = ScriptableObject.CreateInstance<GameEvent>(), restart = ScriptableObject.CreateInstance<GameEvent>();
        // Prefabs: never activated.
        var beam = new GameObject("Beam");
        // A beam at y = 3 spans y -7 to 13 and so covers the player at y = -5; in x the unit-wide
        // boxes touch only when |dx| * 2 <= 2, so within 1.
        beam.transform.localScale = new Vector3(1f, 20f, 1f);
        beam.AddComponent<Renderer>();
        // The beam's private boxCollider points at its own collider, which Instantiate remaps to
        // each copy's.
        Set(beam.AddComponent<Beam>(), "boxCollider", beam.AddComponent<Collider>());
        var player = new GameObject("Player");
        player.AddComponent<Collider>();
        player.AddComponent<GameOverByContact>().gameOverEvent = gameOver;

        var game = new GameObject("Game");
        var manager = game.AddComponent<GameManager>();
        var playerSpawner = scene.PlayerSpawner = Set(Set(game.AddComponent<PlayerSpawner>(), "prefab", player), "spawnPoint", scene.PlayerSpawnPoint);
        var enemySpawner = scene.EnemySpawner = Set(Set(game.AddComponent<EnemySpawner>(), "prefab", beam), "spawnPoint", scene.EnemySpawnPoint);
        // Each spawned player is handed to this mover, so restart can return it to the player
        // spawn point.
        var mover = Set(game.AddComponent<MoveGameObject>(), "positionToMoveTo", scene.PlayerSpawnPoint);
        var clock = game.AddComponent<UIClock>();
        (scene.Restarter = game.AddComponent<Restarter>()).restartEvent = restart;
        (playerSpawner.SpawnedObject = new GameObjectEvent()).AddListener(mover.SetObjectToMove);
        Wire(manager.OnSetup, playerSpawner.Spawn, clock.StartClock, enemySpawner.StartSpawner);
        // Restart moves the existing player back rather than spawning one, and starts enemies
        // after a 2 s delay.
        Wire(manager.OnRestart, mover.MoveObject, clock.StartClock, () => enemySpawner.StartSpawnerWithDelay(2f));
        var screen = new GameObject("Screen");
        clock.OnTick.AddListener(Label(screen, "Time: {0}", out scene.TimeLabel).SetText);
        clock.OnNewBestTime.AddListener(Label(screen, "Best: {0}", out scene.BestLabel).SetText);
        clock.OnStop.AddListener(Label(screen, "Game over: {0}", out scene.GameOverLabel).SetText);
        // Kept so a test can deactivate it; game over reaches the manager, clock and spawner only
        // through it.
        scene.GameOverListener = Listen(gameOver, manager.GameOver, clock.StopClock, enemySpawner.StopSpawner);
        Listen(restart, manager.TryRestart);
        screen.SetActive(true);
        // Activated last, once all fields and listeners are set, since SetActive runs Awake and
        // OnEnable at once.
        game.SetActive(true);
        return scene;
    }

    static Transform Point(float _y)
    {
        var point = new GameObject("SpawnPoint").transform;
        point.position = new Vector3(0f, _y, 0f);
        return point;
    }

    static UISetText Label(GameObject _screen, string _format, out TextMeshProUGUI _label) =>
        Set(Set(_screen.AddComponent<UISetText>(), "format", _format), "label", _label = _screen.AddComponent<TextMeshProUGUI>());

    static GameEventListener Listen(GameEvent _event, params UnityAction[] _responses)
    {
        var listener = new GameObject("Listener").AddComponent<GameEventListener>();
        listener.gameEvent = _event;
        Wire(listener.Response, _responses);
        // Only after gameEvent is set, as OnEnable registers with it.
        listener.gameObject.SetActive(true);
        return listener;
    }

    static void Wire(UnityEvent _event, params UnityAction[] _calls) { foreach (var call in _calls) _event.AddListener(call); }

    // As Unity's loader sets [SerializeField] fields.
    static T Set<T>(T _target, string _field, object _value)
    {
        // Finds only fields declared on T itself; a misspelt name gives null from GetField and
        // SetValue then throws.
        typeof(T).GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_target, _value);
        return _target;
    }

    public static void Main()
    {
        var scene = Load();
        Console.WriteLine("A beam on the player ends the game. Enter restarts, Ctrl+D ends.");
        // 1000 / 60 truncates to 16 ms, about 62.5 frames a second; the lock keeps a frame and an
        // Enter restart from overlapping.
        using var frames = new Timer(_ => { lock (scene) Engine.Step(); }, null, 0, 1000 / 60);
        while (Console.ReadLine() != null) lock (scene) scene.Restarter.Restart();
    }
}
