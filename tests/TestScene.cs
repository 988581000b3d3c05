using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Douququ.Tests
{
    /// <summary>A damage event as Enemy.OnTakeDamage reports it (after DEF or MR, before shields).</summary>
    public record Hit(Enemy Target, Enemy Source, DAMAGETYPE Type, float Damage);

    /// <summary>The host's scene for one test, with its own PlayerPrefs and battle history folder and the log kept.</summary>
    public class TestScene : IDisposable
    {
        public readonly Game Game;
        public readonly List<string> Log = new List<string>();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "douququ-test-" + Guid.NewGuid().ToString("N"));

        public TestScene(int seed = 1)
        {
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("DOUQUQU_DATA", DataDir);
            Debug.Sink = Log.Add;
            Game = Game.Start(seed);
        }

        public void Do(params string[] commands) { foreach (var c in commands) Game.Command(c); }
        public void Wait(float seconds) => Game.Wait(seconds);

        /// <summary>Spawns a unit the way EnemyManager's spawner does: Instantiate, faction, spine scale, AddEnemy.</summary>
        public Enemy Spawn(string prefab, FACTION faction, Vector3 position)
        {
            var go = UnityEngine.Object.Instantiate(Game.Prefabs.ByName[prefab], position, Quaternion.identity);
            var enemy = go.GetComponent<Enemy>();
            enemy.faction = faction;
            enemy.spine.transform.localScale = faction == FACTION.BLUE ? new Vector3(-0.3f, 0.3f, 0.3f) : new Vector3(0.3f, 0.3f, 0.3f);
            EnemyManager.Instance.AddEnemy(go, faction);
            return enemy;
        }

        /// <summary>Every damage event of this scene from now on; a fresh scene starts with the static event empty.</summary>
        public List<Hit> RecordHits()
        {
            var hits = new List<Hit>();
            Enemy.OnTakeDamage += (t, src, type, d) => hits.Add(new Hit(t, src, type, d));
            return hits;
        }

        /// <summary>Log lines that tell of an exception or a logged error.</summary>
        public IEnumerable<string> Errors => Log.Where(l => l.StartsWith("Exception") || l.StartsWith("Error"));

        public void Dispose()
        {
            Debug.Sink = Console.WriteLine;
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }
}
