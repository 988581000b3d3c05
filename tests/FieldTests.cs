/*
 * Runs the battle scene headless through TestScene and checks three field mechanics: the zone
 * rings that switch on as the battle clock runs and the Yuanshixingfen effect on units outside the
 * safe area, the obstacles MapManager lays and the PathFinder paths that bend round them, and the
 * Yuanshijitan's charge, blast and SPBar. Each test moves the scene forward with Wait, or calls a
 * named method with Do, and then reads the components' fields directly. Each test ends by
 * asserting that s.Errors stayed empty.
 */
using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>The field's own rules, the zone rings, the obstacles and the Yuanshijitan.</summary>
    public class FieldTests
    {
        /// <summary>
        /// Listed in ring order, so index i holds ring i + 1.
        /// </summary>
        static GameObject[] Rings => new[] { EnemyManager.Instance.Quan1, EnemyManager.Instance.Quan2, EnemyManager.Instance.Quan3, EnemyManager.Instance.Quan4, EnemyManager.Instance.Quan5 };
        /// <summary>
        /// Ring i must be active exactly when i equals n, so OnlyRing(0) asserts that all five
        /// rings are off.
        /// </summary>
        static void OnlyRing(int n) => Assert.Equal(Enumerable.Range(1, 5).Select(i => i == n), Rings.Select(r => r.activeSelf));

        [Fact]
        public void ZoneRingsShrinkAndPoisonUnitsOutside()
        {
            using var s = new TestScene();
            var em = EnemyManager.Instance;
            em.testmodepoison = true; // the inspector's switch: the battle clock runs without a fight
            // Stopping at 59.9 s and then at 60.1 s places the first ring's switch-on between
            // those two times on the battle clock.
            s.Wait(59.9f);
            OnlyRing(0);
            s.Wait(0.2f);
            OnlyRing(1);

            // Both spawn outside ring 1: the effect, its buffs, ticks of 0.5% then 1% of BASEHP.
            var red = s.Spawn("Dadun", FACTION.RED, new Vector3(0.5f, 0.1f, 0.5f));
            s.Spawn("Dadun", FACTION.BLUE, new Vector3(12.5f, 0.1f, 8.5f));
            var buff = red.GetComponent<EnemyBUFF>();
            s.Wait(0.1f);
            var poison = red.GetComponent<Yuanshixingfen>();
            Assert.NotNull(poison);
            Assert.Equal((1f, 0.5f, 50f), (buff.ATKAD, buff.MOVESPEEDAD, (float)buff.ATKSPDADNUM));
            Assert.True(poison.Du != null && poison.Du.transform.parent == red.transform);
            // One tick of 0.5% has already landed after 0.1 s: with a BASEHP of 1000, currentHP is
            // 995.
            Assert.Equal(red.BASEHP * 0.995f, red.currentHP, 3);
            s.Wait(1.1f);
            // At 1.2 s a second tick of 1% has landed, so 1000 falls to 985; the check is precise
            // to three decimals.
            Assert.Equal(red.BASEHP * (1 - 0.005f - 0.01f), red.currentHP, 3);
            Assert.True(poison.Du != null);

            // Back inside the safe area: the effect and its buffs go, and the damage stops.
            for (int i = 0; i < 60 && red.GetComponent<Yuanshixingfen>() != null; i++) s.Wait(0.1f);
            Assert.True(red.transform.position.x >= 2 && red.transform.position.z >= 1);
            Assert.Null(red.GetComponent<Yuanshixingfen>());
            Assert.Equal((0f, 0f, 0f), (buff.ATKAD, buff.MOVESPEEDAD, (float)buff.ATKSPDADNUM));
            Assert.True(poison.Du == null);
            float hp = red.currentHP;
            // 1.5 s is longer than the gap of about 1 s between the two ticks seen above, so any
            // tick still running would show.
            s.Wait(1.5f);
            Assert.Equal(hp, red.currentHP);

            // Subtracting Battletimer lands the clock at 80.1 s, however long the loop above took.
            s.Wait(80.1f - em.Battletimer);
            OnlyRing(2);
            s.Wait(140.1f - em.Battletimer);
            OnlyRing(5);
            // Ring 5 has no safe area: even the field's centre poisons.
            var centre = s.Spawn("Dadun", FACTION.RED, new Vector3(6.5f, 0.1f, 4.5f));
            s.Wait(0.1f);
            Assert.NotNull(centre.GetComponent<Yuanshixingfen>());
            Assert.Empty(s.Errors);
        }

        // No point of the path's segments inside the obstacle's box (1 x 1 around its centre).
        static void GoesRound(System.Collections.Generic.List<Vector3> path, GameObject o)
        {
            // Samples each segment every 0.02 of its length and fails on any sample less than half
            // a unit from the obstacle's centre on both x and z.
            for (int k = 1; k < path.Count; k++)
                for (float t = 0; t <= 1; t += 0.02f)
                {
                    var p = Vector3.Lerp(path[k - 1], path[k], t);
                    Assert.False(Mathf.Abs(p.x - o.transform.position.x) < 0.5f && Mathf.Abs(p.z - o.transform.position.z) < 0.5f, $"the path crosses {o.name} at {p.x},{p.z}");
                }
        }

        [Fact]
        public void ObstaclesChangeThePathGridAndPathsGoRoundThem()
        {
            using var s = new TestScene();
            var map = MapManager.Instance;
            var finder = PathFinder.Instance;
            var seen = new System.Collections.Generic.HashSet<GameObject>();
            bool open = false;
            // Stops once every obstacle has been seen laid and at least one call has left none
            // laid, or after 100 calls.
            for (int i = 0; i < 100 && (seen.Count < map.Obstacles.Count || !open); i++)
            {
                s.Do("MapManager.UpdateNewObstacles");
                var laid = map.Obstacles.Where(o => o.activeSelf).ToList();
                Assert.True(laid.Count <= 1);
                foreach (var o in map.Obstacles)
                {
                    // A path straight across the obstacle's row: a detour while it is laid, a straight line otherwise.
                    float z = Mathf.FloorToInt(o.transform.position.z) + 0.5f;
                    var path = finder.FindPath(new Vector3(2.5f, 0.1f, z), new Vector3(11.5f, 0.1f, z));
                    // The path ends on the goal with y set to 0, not the 0.1 of the request.
                    Assert.Equal(new Vector3(11.5f, 0, z), path.Last());
                    if (o.activeSelf) { Assert.True(path.Count > 2); GoesRound(path, o); seen.Add(o); }
                    else if (laid.Count == 0 || Mathf.Abs(laid[0].transform.position.z - z) > 2) Assert.Equal(2, path.Count);
                }
                open |= laid.Count == 0;
            }
            Assert.Equal(map.Obstacles.Count, seen.Count);
            Assert.True(open);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void YuanshijitanChargesBlastsItsCrossAndShowsItsBar()
        {
            using var s = new TestScene();
            var map = MapManager.Instance;
            var altar = map.yuanshijitans[0];
            // Repeats the layout call, at most 100 times, until the first altar is active.
            for (int i = 0; i < 100 && !altar.gameObject.activeSelf; i++) s.Do("MapManager.UpdateNewObstacles");
            Assert.True(altar.gameObject.activeSelf);
            var bar = altar.SPBar.GetComponent<SPBar>();
            s.Wait(3.5f);
            // After 3.5 s the charge is about 3.5, one per second, and the bar is about half full,
            // which puts a full charge near 7.
            Assert.InRange(altar.SP, 3.3f, 3.7f);
            Assert.True(bar.SP.gameObject.activeInHierarchy && !bar.Duration.gameObject.activeInHierarchy);
            Assert.InRange(bar.SP.fillAmount, 0.45f, 0.55f);

            // The round's reset empties the charge and the bar.
            s.Do("MapManager.ResetObstacleSP");
            Assert.InRange(altar.SP, 0f, 0.1f);
            Assert.InRange(bar.SP.fillAmount, 0f, 0.02f);

            // 6.8 s after the reset, three units are placed: one off the altar's centre at (−1.2,
            // −0.4), one 2 below it on z, and one at the field's corner. The next 0.8 s covers the
            // blast.
            s.Wait(6.8f);
            var x = altar.transform.position.x; var z = altar.transform.position.z;
            var inCentre = s.Spawn("Dadun", FACTION.RED, new Vector3(x - 1.2f, 0.1f, z - 0.4f));
            var inArm = s.Spawn("Dadun", FACTION.BLUE, new Vector3(x, 0.1f, z - 2f));
            var outside = s.Spawn("Dadun", FACTION.RED, new Vector3(0.5f, 0.1f, 0.5f));
            s.Wait(0.8f);
            Assert.Contains("Explode", s.Log);
            Assert.True(altar.effect.activeSelf);
            // Each of the two units near the altar loses exactly 500, while the unit at the corner
            // keeps full HP.
            Assert.Equal(inCentre.BASEHP - 500, inCentre.currentHP);
            Assert.Equal(inArm.BASEHP - 500, inArm.currentHP);
            Assert.Equal(outside.BASEHP, outside.currentHP);
            // After the blast the bar shows the hold time, then the new charge.
            Assert.True(bar.Duration.gameObject.activeInHierarchy && !bar.SP.gameObject.activeInHierarchy);
            s.Wait(1.5f);
            Assert.False(altar.effect.activeSelf);
            Assert.True(bar.SP.gameObject.activeInHierarchy && !bar.Duration.gameObject.activeInHierarchy);
            // 1.5 s after the blast the effect is off and a fresh charge has started, so the bar
            // is between 0.01 and 0.2 full.
            Assert.InRange(bar.SP.fillAmount, 0.01f, 0.2f);
            Assert.Empty(s.Errors);
        }
    }
}
