/*
 * Drives each unit type through a TestScene: a test spawns a RED unit and one or more BLUE foes at
 * fixed ground points, records every hit through RecordHits, moves scene time on with Wait or
 * WaitFor, and checks hits, buff fields, effect objects and animator state at set moments.
 * Expected damage is written as the arithmetic the test relies on, usually a multiple of an attack
 * value less the foe's DEF. Assertions sit between waits, so each one checks a window in which a
 * state should have begun or ended. Each test ends by requiring that the scene logged no errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>
    /// Unit types Jiutong to Sakesi through the host's scene, against Mulie foes (170 ATK, 80 DEF, 0 MR), or
    /// Jiangshi (150 ATK, 20 DEF, takes a tenth) where the foe must last.
    /// </summary>
    public class UnitsAcTests
    {
        /// <summary>
        /// True only when target, source and type match exactly and the damage is within 0.01, so
        /// expectations such as 170 * 0.85f can be written as float arithmetic without rounding
        /// trouble.
        /// </summary>
        static bool Is(Hit h, Enemy target, Enemy source, DAMAGETYPE type, float damage) =>
            h.Target == target && h.Source == source && h.Type == type && Math.Abs(h.Damage - damage) < 0.01f;

        /// <summary>
        /// Ground point at height 0.1; z defaults to 4.5, so most units share one line and their
        /// distance comes from x alone: At(5) and At(6.5f) are 1.5 apart.
        /// </summary>
        static Vector3 At(float x, float z = 4.5f) => new Vector3(x, 0.1f, z);

        // Steps frame by frame until the condition holds, at most the given seconds.
        static void WaitFor(TestScene s, Func<bool> done, float seconds)
        {
            // The condition is checked before each step, so a condition that already holds costs
            // no time; on timeout the loop ends and the assertion below fails the test.
            for (float t = 0; t < seconds && !done(); t += Game.Frame) s.Wait(Game.Frame);
            Assert.True(done());
        }

        /// <summary>
        /// Read afresh on each use, so it reflects the RED units present at the moment of the call.
        /// </summary>
        static IEnumerable<GameObject> Red => EnemyManager.Instance.RedEnemies;

        [Fact]
        public void JiutongOpensWithA28StrikeAndDropsAField()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var jiu = s.Spawn("Jiutong", FACTION.RED, At(5));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            var buff = jiu.GetComponent<EnemyBUFF>();
            // At 0.1 s, before any hit, the opening state holds: movement buff 3 and the effect
            // object shown.
            s.Wait(0.1f);
            Assert.Equal(3, buff.MOVESPEEDAD);
            Assert.True(jiu.GetComponent<Jiutong>().effect.activeSelf);

            WaitFor(s, () => hits.Any(h => h.Source == jiu), 3);
            // The first Jiutong hit is 2.8 × 160 − 80 = 368, with the foe's 80 DEF taken off after
            // the multiplier.
            Assert.True(Is(hits.First(h => h.Source == jiu), foe, jiu, DAMAGETYPE.PHYSICAL, 2.8f * 160 - 80));
            s.Wait(0.1f);
            // The field is looked up a moment after the strike; from then on the movement buff and
            // effect are off, while attack speed +100 and a 0.8 physical dodge value are in place.
            var field = Game.Find<JiuField>();
            Assert.Equal(FACTION.RED, field.faction);
            Assert.Equal(0, buff.MOVESPEEDAD);
            Assert.False(jiu.GetComponent<Jiutong>().effect.activeSelf);
            Assert.Equal(100, buff.ATKSPDADNUM);
            Assert.Equal(0.8f, buff.PHYSICALMISSAD, 3);

            s.Wait(1.5f);
            // Every later hit is a flat 80; the count check below keeps this from passing when
            // there are no later hits at all.
            Assert.All(hits.Where(h => h.Source == jiu).Skip(1), h => Assert.Equal(80, h.Damage));
            Assert.True(hits.Count(h => h.Source == jiu) >= 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void KuangmaishouweiHitsMagicAndReturns300()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var guard = s.Spawn("Kuangmaishouwei", FACTION.RED, At(5));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            s.Wait(2.5f);
            // Mulie has 0 MR, so the guard's 150 magic lands in full.
            Assert.Contains(hits, h => Is(h, foe, guard, DAMAGETYPE.MAGIC, 150));
            int taken = hits.Count(h => h.Target == guard && h.Source == foe);
            Assert.True(taken > 0);
            // Each hit the guard takes from the foe must be answered by exactly one sourceless 300
            // magic hit on the foe, so the two counts must match; this damage comparison is exact,
            // not within 0.01.
            Assert.Equal(taken, hits.Count(h => h.Target == foe && h.Source == null && h.Type == DAMAGETYPE.MAGIC && h.Damage == 300));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void LaiyinxiaobingShieldCancelsTheFirstHit()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var soldier = s.Spawn("Laiyinxiaobing", FACTION.RED, At(5));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            s.Wait(0.1f);
            // One shield charge at spawn, with the shield object shown.
            Assert.Equal(1, soldier.currentATKtimesShield);
            Assert.True(soldier.GetComponent<Laiyinxiaobing>().shield.activeSelf);

            // Once the charge reaches 0 the first hit has been used up, and the test requires that
            // HP is still full and that no hit on the soldier was recorded.
            WaitFor(s, () => soldier.currentATKtimesShield == 0, 4);
            Assert.Equal(soldier.BASEHP, soldier.currentHP);
            Assert.DoesNotContain(hits, h => h.Target == soldier);
            s.Wait(0.1f);
            Assert.False(soldier.GetComponent<Laiyinxiaobing>().shield.activeSelf);

            s.Wait(2);
            // With the shield gone, hits flow both ways: 120 from the foe and 50 from the soldier.
            Assert.Contains(hits, h => Is(h, soldier, foe, DAMAGETYPE.PHYSICAL, 120));
            Assert.Contains(hits, h => Is(h, foe, soldier, DAMAGETYPE.PHYSICAL, 50));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void LianshenChainsDarkMagicAndLeavesAJiangshi()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var lian = s.Spawn("Lianshen", FACTION.RED, At(4));
            var first = s.Spawn("Mulie", FACTION.BLUE, At(7.5f));
            var second = s.Spawn("Mulie", FACTION.BLUE, At(8.5f, 5.5f));
            // Waits for two Lianshen hits: the first foe is 3.5 away on the line, the second a
            // little further and 1 off it.
            WaitFor(s, () => hits.Count(h => h.Source == lian) >= 2, 3);
            // hits[0] and hits[1] are read by position, so these checks need the chain's two hits
            // to be the first recorded in the scene.
            Assert.True(Is(hits[0], first, lian, DAMAGETYPE.MAGIC, 170));
            // The jump to the second foe deals 0.85 of the first: 170 × 0.85 = 144.5.
            Assert.True(Is(hits[1], second, lian, DAMAGETYPE.MAGIC, 170 * 0.85f));
            // Dark HP falls by 0.3 of each hit: 1000 − 51 = 949 on the first foe and 1000 − 43.35
            // = 956.65 on the second.
            Assert.Equal(1000 - 170 * 0.3f, first.currentDarkHP, 2);
            Assert.Equal(1000 - 170 * 0.85f * 0.3f, second.currentDarkHP, 2);

            // 5000 sourceless real damage kills Lianshen; no RED unit remains at 0.9 s, and by 1.2
            // s a single RED Jiangshi has appeared.
            lian.TakeDamage(null, 5000, DAMAGETYPE.REAL);
            s.Wait(0.9f);
            Assert.Empty(Red);
            s.Wait(0.3f);
            var risen = Assert.Single(Red);
            Assert.NotNull(risen.GetComponent<Jiangshi>());
            Assert.Equal(FACTION.RED, risen.GetComponent<Enemy>().faction);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void LiudanpaogeShellsOnceThenFightsClose()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var gunner = s.Spawn("Liudanpaoge", FACTION.RED, At(4));
            var a = s.Spawn("Mulie", FACTION.BLUE, At(7.5f));
            var b = s.Spawn("Mulie", FACTION.BLUE, At(7.8f, 5));
            WaitFor(s, () => hits.Any(h => h.Source == gunner), 3);
            // WaitFor stops at the first shell hit; one more frame lets a hit recorded in the next
            // frame join the list before it is matched exactly.
            s.Wait(Game.Frame);
            // OrderBy(e => e == b) sorts false before true, so the check demands exactly one hit
            // on each of a and b whatever order they landed in.
            Assert.Equal(new[] { a, b }, hits.Where(h => h.Source == gunner).Select(h => h.Target).OrderBy(e => e == b));
            // Each shell hit is 2 × 150 − 80 = 220.
            Assert.All(hits.Where(h => h.Source == gunner), h => Assert.Equal((DAMAGETYPE.PHYSICAL, 2 * 150f - 80), (h.Type, h.Damage)));
            // After the shell the gunner is no longer ranged, with attack interval 0.6 and a
            // movement buff of 2.
            Assert.False(gunner.isFar);
            Assert.Equal(0.6f, gunner.BASEATDS);
            Assert.Equal(2, gunner.GetComponent<EnemyBUFF>().MOVESPEEDAD);

            s.Wait(2);
            // Skip(2) drops the two shell hits; the rest are close hits of 150 − 80 = 70.
            var slashes = hits.Where(h => h.Source == gunner).Skip(2).ToList();
            Assert.NotEmpty(slashes);
            Assert.All(slashes, h => Assert.Equal((DAMAGETYPE.PHYSICAL, 150f - 80), (h.Type, h.Damage)));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void LiuxuegouBleedsAndRefreshesWithoutResettingStacks()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var dog = s.Spawn("Liuxuegou", FACTION.RED, At(5));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            WaitFor(s, () => hits.Any(h => h.Source == dog), 3);
            // First bite: 60 physical.
            Assert.True(Is(hits.First(h => h.Source == dog), foe, dog, DAMAGETYPE.PHYSICAL, 60));
            var bleed = foe.GetComponent<LiuxuegouDot>();
            Assert.NotNull(bleed);

            // By the second bite there are at least two stacks, the duration is back above 9.9,
            // and there is still only one bleed component, so a bite refreshes that component
            // rather than adding another.
            WaitFor(s, () => hits.Count(h => h.Source == dog) == 2, 3);
            int stacks = bleed.stacks;
            Assert.True(stacks >= 2);
            Assert.True(bleed.duration > 9.9f);
            Assert.Single(foe.GetComponents<LiuxuegouDot>());
            // Bleed ticks arrive as sourceless physical hits.
            Assert.Contains(hits, h => h.Target == foe && h.Source == null && h.Type == DAMAGETYPE.PHYSICAL);
            s.Wait(0.6f);
            // Stacks keep rising after the refresh, so refreshing did not reset them.
            Assert.True(bleed.stacks > stacks);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void LuoShootsAndRootsItselfWithArmour()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var luo = s.Spawn("Luo", FACTION.RED, At(4));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(8));
            // With the foe 4 away, Luo turns on its armour within 2 s: DEF +300 and the effect
            // shown.
            WaitFor(s, () => luo.iszifu, 2);
            Assert.Equal(300, luo.GetComponent<EnemyBUFF>().DEFADNUM);
            Assert.True(luo.GetComponent<Luo>().effect.activeSelf);

            WaitFor(s, () => hits.Any(h => h.Source == luo), 2);
            Assert.True(Is(hits.First(h => h.Source == luo), foe, luo, DAMAGETYPE.PHYSICAL, 80));
            s.Wait(3);
            Assert.True(luo.iszifu);
            // The foe's 170 ATK reaches Luo as 170 × 0.05 = 8.5.
            Assert.Contains(hits, h => Is(h, luo, foe, DAMAGETYPE.PHYSICAL, 170 * 0.05f));
            // A stun while the armour lasts leaves its 20 s timer running.
            luo.GetControlled(CONTROLTYPE.XUANYUN, 1);
            // At least 21 s have passed since the armour was seen (3 s, then 18 s), so its length
            // has run out even with the 1 s stun in between.
            s.Wait(18);
            Assert.Equal(0, luo.GetComponent<EnemyBUFF>().DEFADNUM);
            Assert.False(luo.GetComponent<Luo>().effect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void MenHitsMagicAndTakesAFoeAlongWhenItFalls()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var men = s.Spawn("Men", FACTION.RED, At(5));
            var near = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            var far = s.Spawn("Mulie", FACTION.BLUE, At(12, 8));
            WaitFor(s, () => hits.Any(h => h.Source == men), 3);
            // Men's hit on the near foe is 150 magic, in full against 0 MR.
            Assert.True(Is(hits.First(h => h.Source == men), near, men, DAMAGETYPE.MAGIC, 150));

            // When Men falls, one foe dies with it: nocheck reads 2, one BLUE remains, and exactly
            // one of near and far is dead, though the test does not fix which.
            men.TakeDamage(null, 5000, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.Equal(2, EnemyManager.Instance.nocheck);
            Assert.Single(EnemyManager.Instance.BlueEnemies);
            Assert.Single(new[] { near, far }, e => !e.alive);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void MogutouSpeedsUpWhenHitWithEmptySp()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var shroom = s.Spawn("Mogutou", FACTION.RED, At(5));
            var foe = s.Spawn("Jiangshi", FACTION.BLUE, At(6.5f));
            var buff = shroom.GetComponent<EnemyBUFF>();
            var animator = shroom.spine.GetComponent<Animator>();
            // The first hit taken with SP empty starts the skill: AUTO SP, movement buff 3, Skill
            // bool set and SP filled to 8.
            WaitFor(s, () => hits.Any(h => h.Target == shroom), 3);
            var sp = shroom.GetComponent<EnemySP>();
            Assert.Equal(SPtype.AUTO, sp.sptype);
            Assert.Equal(3, buff.MOVESPEEDAD);
            Assert.True(animator.GetBool("Skill"));
            Assert.Equal(8, sp.SP);

            // 3.1 s later the skill is over, while SP has only begun to drain and stays between 7
            // and 8.
            s.Wait(3.1f);
            Assert.Equal(0, buff.MOVESPEEDAD);
            Assert.False(animator.GetBool("Skill"));
            Assert.InRange(sp.SP, 7, 8);
            Assert.True(hits.Count(h => h.Target == shroom) >= 2);
            // Mogutou's own hit on the Jiangshi is 150 − 20 = 130.
            Assert.Contains(hits, h => Is(h, foe, shroom, DAMAGETYPE.PHYSICAL, 150 - 20));

            // The next hit casts it again only once the AUTO SP has drained.
            float ended = Time.time;
            WaitFor(s, () => buff.MOVESPEEDAD == 3, 10);
            Assert.True(Time.time - ended > 7.5f);
            Assert.Equal(8, sp.SP);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void MulieAlternatesItsTwoSwings()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var mulie = s.Spawn("Mulie", FACTION.RED, At(5));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            s.Wait(5);
            // The animator's trigger list is filtered to names starting with "Attack".
            var swings = mulie.spine.GetComponent<Animator>().triggers.Where(t => t.StartsWith("Attack")).ToList();
            Assert.True(swings.Count >= 3);
            // Builds the expected sequence by index parity, Attack1 at even positions and Attack2
            // at odd, so three or more triggers check both a switch and a switch back.
            Assert.Equal(swings.Select((t, i) => i % 2 == 0 ? "Attack1" : "Attack2"), swings);
            // Each swing is 170 − 80 = 90.
            Assert.Contains(hits, h => Is(h, foe, mulie, DAMAGETYPE.PHYSICAL, 90));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void NiuStunsAllAroundAfterThreeHitsAndLeavesAJiangshi()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var niu = s.Spawn("Niu", FACTION.RED, At(5));
            var a = s.Spawn("Mulie", FACTION.BLUE, At(6.5f));
            var b = s.Spawn("Mulie", FACTION.BLUE, At(6.6f, 5));
            // Both foes stand about 1.5 away, the second 0.5 off the line; waits up to 10 s for
            // either to be stunned.
            WaitFor(s, () => a.isxuanyun || b.isxuanyun, 10);
            var own = hits.Where(h => h.Source == niu).ToList();
            // By then there are exactly five Niu hits: three single hits, then the stun hitting
            // both foes, each 180 − 80 = 100.
            Assert.Equal(5, own.Count);
            Assert.All(own, h => Assert.Equal((DAMAGETYPE.PHYSICAL, 180f - 80), (h.Type, h.Damage)));
            // Skip(3) keeps the two stun hits, one on each foe in either order.
            Assert.Equal(new[] { a, b }, own.Skip(3).Select(h => h.Target).OrderBy(e => e == b));
            Assert.True(a.isxuanyun && b.isxuanyun);
            Assert.Equal(0, niu.GetComponent<EnemySP>().SP);
            Assert.Contains("Skill", niu.spine.GetComponent<Animator>().triggers);
            // The stun is still on 3.8 s after it was seen and off by 4.2 s.
            s.Wait(3.8f);
            Assert.True(a.isxuanyun && b.isxuanyun);
            s.Wait(0.4f);
            Assert.False(a.isxuanyun || b.isxuanyun);

            niu.TakeDamage(null, 5000, DAMAGETYPE.REAL);
            // Niu's death also leaves a single RED Jiangshi within 1.2 s.
            s.Wait(1.2f);
            var risen = Assert.Single(Red);
            Assert.NotNull(risen.GetComponent<Jiangshi>());
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void PangbeiShootsDotsBlastsCloseFoesAndRages()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var pangbei = s.Spawn("Pangbei", FACTION.RED, At(4));
            var a = s.Spawn("Mulie", FACTION.BLUE, At(7));
            var b = s.Spawn("Mulie", FACTION.BLUE, At(7.3f, 5));
            // Two Pangbei hits, one on each foe, each 150 magic, and each foe gains a PangbeiDot.
            WaitFor(s, () => hits.Count(h => h.Source == pangbei) >= 2, 3);
            Assert.Contains(hits, h => Is(h, a, pangbei, DAMAGETYPE.MAGIC, 150));
            Assert.Contains(hits, h => Is(h, b, pangbei, DAMAGETYPE.MAGIC, 150));
            Assert.NotNull(a.GetComponent<PangbeiDot>());
            Assert.NotNull(b.GetComponent<PangbeiDot>());
            s.Wait(0.4f);
            // Within 0.4 s the dot ticks as a sourceless 20 magic hit.
            Assert.Contains(hits, h => Is(h, a, null, DAMAGETYPE.MAGIC, 20));

            // Waits up to 6 s for Pangbei's 1000 blast; every 1000 hit must be magic, and the
            // skill timer then reads between 9.2 and 9.5.
            WaitFor(s, () => hits.Any(h => h.Source == pangbei && h.Damage == 1000), 6);
            Assert.All(hits.Where(h => h.Damage == 1000), h => Assert.Equal(DAMAGETYPE.MAGIC, h.Type));
            Assert.InRange(pangbei.GetComponent<Pangbei>().skilltimer, 9.2f, 9.5f);
            // A stun while the blast shows puts its effect out.
            Assert.True(pangbei.GetComponent<Pangbei>().skilleffect.activeSelf);
            pangbei.GetControlled(CONTROLTYPE.XUANYUN, 0.5f);
            s.Wait(1);
            Assert.False(pangbei.GetComponent<Pangbei>().skilleffect.activeSelf);

            Assert.False(pangbei.GetComponent<Pangbei>().kuangbao.activeSelf);
            // Real damage of currentHP − BASEHP × 0.5 leaves Pangbei at exactly half HP, which
            // must show the rage object and give attack speed +40.
            pangbei.TakeDamage(null, pangbei.currentHP - pangbei.BASEHP * 0.5f, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.True(pangbei.GetComponent<Pangbei>().kuangbao.activeSelf);
            Assert.Equal(40, pangbei.GetComponent<EnemyBUFF>().ATKSPDADNUM);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void PaoGodShellsSplashEveryFoeNearTheImpact()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var pao = s.Spawn("PaoGod", FACTION.RED, At(4));
            var a = s.Spawn("Mulie", FACTION.BLUE, At(8));
            var b = s.Spawn("Mulie", FACTION.BLUE, At(8.3f, 5));
            // The Chutang object shows before the shell lands; waiting for it first starts the 2 s
            // window for the hit from that point.
            WaitFor(s, () => pao.GetComponent<PaoGod>().Chutang.activeSelf, 3);
            WaitFor(s, () => hits.Any(h => h.Source == pao), 2);
            // Each foe, 0.3 and 0.5 apart near the impact, takes exactly one hit of 200 − 80 =
            // 120.
            Assert.Equal(new[] { a, b }, hits.Where(h => h.Source == pao).Select(h => h.Target).OrderBy(e => e == b));
            Assert.All(hits.Where(h => h.Source == pao), h => Assert.Equal((DAMAGETYPE.PHYSICAL, 200f - 80), (h.Type, h.Damage)));
            s.Wait(1);
            Assert.False(pao.GetComponent<PaoGod>().Chutang.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void QiaokelichongBurnsWithMagicAndFire()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var bug = s.Spawn("Qiaokelichong", FACTION.RED, At(4));
            var foe = s.Spawn("Mulie", FACTION.BLUE, At(7.5f));
            WaitFor(s, () => hits.Any(h => h.Source == bug), 3);
            // 140 magic lands in full on 0 MR, and fire HP falls by the same 140, from 1000 to
            // 860.
            Assert.True(Is(hits.First(h => h.Source == bug), foe, bug, DAMAGETYPE.MAGIC, 140));
            Assert.Equal(1000 - 140, foe.currentFireHP, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ReidChargesRagesAndRisesInASecondForm()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var reid = s.Spawn("Reid", FACTION.RED, At(4));
            var foe = s.Spawn("Jiangshi", FACTION.BLUE, At(9));
            var boss = reid.GetComponent<Reid>();
            var buff = reid.GetComponent<EnemyBUFF>();
            // At 0.1 s the charge is on: attack speed +100, charge object shown, movement buff 2.
            s.Wait(0.1f);
            Assert.Equal(100, buff.ATKSPDADNUM);
            Assert.True(boss.chongci.activeSelf);
            Assert.Equal(2, buff.MOVESPEEDAD);

            // The charge ends after 4.5 s and comes back 5 s later.
            s.Wait(4.6f);
            Assert.False(boss.chongci.activeSelf);
            Assert.Equal(0, buff.MOVESPEEDAD);
            // Within the charge Reid has hit the Jiangshi for 400 − 20 = 380.
            Assert.Contains(hits, h => Is(h, foe, reid, DAMAGETYPE.PHYSICAL, 400 - 20));
            s.Wait(5);
            Assert.True(boss.chongci.activeSelf);

            // Dropping to 40% HP must show the effect and set ATKAD 2.8 and physicalDecrease 0.4.
            reid.TakeDamage(null, reid.currentHP - reid.BASEHP * 0.4f, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.True(boss.effect.activeSelf);
            Assert.Equal(2.8f, buff.ATKAD, 3);
            Assert.Equal(0.4f, reid.physicalDecrease, 3);

            // A 1e6 blow does not kill: revive drops to 0, HP is set to half of BASEHP, and all
            // four flags are set.
            reid.TakeDamage(null, 1e6f, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.True(reid.alive);
            Assert.Equal(0, reid.revive);
            Assert.Equal(reid.BASEHP * 0.5f, reid.currentHP);
            Assert.True(reid.isinvincible && reid.isUntargetable && reid.isUndead && reid.iszifu);
            Assert.True(boss.revive.activeSelf);
            // The undead flag clears after 5 s while invincibility lasts 3 s more with its effect
            // shown; then Reid is targetable again and is still the only RED unit.
            s.Wait(5);
            Assert.False(reid.isUndead);
            Assert.True(reid.isinvincible);
            Assert.True(boss.invincibleeffect.activeSelf);
            s.Wait(3);
            Assert.False(reid.isinvincible || reid.isUntargetable);
            Assert.Single(Red);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void SakazinuShootsOnlyFoesItHolds()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var boss = s.Spawn("Sakazinu", FACTION.RED, At(4));
            var shooter = s.Spawn("Qiaokelichong", FACTION.BLUE, At(7));
            var melee = s.Spawn("Mulie", FACTION.BLUE, At(9, 6));
            // The boss hits only after the melee foe is blocked by it, for 350 − 80 = 270, and the
            // Qiaokelichong 3 away gets no boss hit in the next 2 s.
            WaitFor(s, () => hits.Any(h => h.Source == boss), 8);
            Assert.Equal(boss.gameObject, melee.GetComponent<EnemyMove>().BlockUnit);
            Assert.True(Is(hits.First(h => h.Source == boss), melee, boss, DAMAGETYPE.PHYSICAL, 350 - 80));
            s.Wait(2);
            Assert.DoesNotContain(hits, h => h.Source == boss && h.Target == shooter);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void SakesiFiresFourBulletsWhenItsSpDrains()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var boss = s.Spawn("Sakesi", FACTION.RED, At(6.5f));
            // Still foes 1.2 away due north, south, east and west: one bullet for each.
            var foes = new[] { At(6.5f, 5.7f), At(6.5f, 3.3f), At(7.7f), At(5.3f) }.Select(p => s.Spawn("Jiangshi", FACTION.BLUE, p)).ToArray();
            // Zero move speed keeps each foe on its point, so each of the four bullet directions
            // has a target there.
            foreach (var foe in foes) foe.BASEMOVESPEED = 0;
            var sakesi = boss.GetComponent<Sakesi>();
            s.Wait(0.1f);
            Assert.Equal(SPtype.AUTO, boss.GetComponent<EnemySP>().sptype);
            // The skill effect must appear within 10.5 s; ordinary hits of 380 − 20 = 360 land
            // before it, and attackTimer then reads 7 to 7.2.
            WaitFor(s, () => sakesi.skilleffect.activeSelf, 10.5f);
            Assert.Contains(hits, h => foes.Any(foe => Is(h, foe, boss, DAMAGETYPE.PHYSICAL, 380 - 20)));
            Assert.InRange(sakesi.attackTimer, 7, 7.2f);

            s.Wait(1.1f);
            // 1.1 s later four SakesiBullet objects are in the scene, attackTimer is between 1.9
            // and 2.2, and SP is about 22.
            Assert.Equal(4, EngineLoop.SceneObjects.Count(g => g.GetComponent<SakesiBullet>() != null));
            Assert.InRange(sakesi.attackTimer, 1.9f, 2.2f);
            Assert.InRange(boss.GetComponent<EnemySP>().SP, 21.8f, 22.2f);
            // Each of the four foes takes a bullet of 1.5 × 380 − 20 = 550.
            Assert.All(foes, foe => Assert.Contains(hits, h => Is(h, foe, boss, DAMAGETYPE.PHYSICAL, 1.5f * 380 - 20)));
            Assert.Empty(s.Errors);
        }
    }
}
