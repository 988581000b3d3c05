using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Issue 4: the field's own rules, the zone rings, the obstacles and the Yuanshijitan.</summary>
    public class FieldTests
    {
        static GameObject[] Rings => new[] { EnemyManager.Instance.Quan1, EnemyManager.Instance.Quan2, EnemyManager.Instance.Quan3, EnemyManager.Instance.Quan4, EnemyManager.Instance.Quan5 };
        static void OnlyRing(int n) => Assert.Equal(Enumerable.Range(1, 5).Select(i => i == n), Rings.Select(r => r.activeSelf));

        [Fact]
        public void ZoneRingsShrinkAndPoisonUnitsOutside()
        {
            using var s = new TestScene();
            var em = EnemyManager.Instance;
            em.testmodepoison = true; // the inspector's switch: the battle clock runs without a fight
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
            Assert.Equal(red.BASEHP * 0.995f, red.currentHP, 3);
            s.Wait(1.1f);
            Assert.Equal(red.BASEHP * (1 - 0.005f - 0.01f), red.currentHP, 3);
            Assert.True(poison.Du != null);

            // Back inside the safe area: the effect and its buffs go, and the damage stops.
            for (int i = 0; i < 60 && red.GetComponent<Yuanshixingfen>() != null; i++) s.Wait(0.1f);
            Assert.True(red.transform.position.x >= 2 && red.transform.position.z >= 1);
            Assert.Null(red.GetComponent<Yuanshixingfen>());
            Assert.Equal((0f, 0f, 0f), (buff.ATKAD, buff.MOVESPEEDAD, (float)buff.ATKSPDADNUM));
            Assert.True(poison.Du == null);
            float hp = red.currentHP;
            s.Wait(1.5f);
            Assert.Equal(hp, red.currentHP);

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
    }
}
