/*
 * Drives each unit type in the list through a short scripted fight in a TestScene and checks the
 * damage it deals and the buffs, flags and effects it shows. Scene() builds the scene and
 * subscribes to Enemy.OnTakeDamage, so every reported hit is appended to the shared hits list in
 * order. From() filters that list by attacker. Foe() spawns a target with no DEF and no MR, so a
 * reported hit can be compared directly with the attacker's ATK. Each test spawns a red unit,
 * places foes with At(), advances time with s.Wait, asserts on the recorded hits and on the unit's
 * state, and ends by requiring that the scene logged no errors.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Unit types Xiaoguan to Zizai: each one against a foe in the host's scene.</summary>
    public class UnitsAeTests
    {
        /// <summary>
        /// One damage report. Distance is measured at report time and is 0 when the source is null,
        /// as with the direct TakeDamage(null, ...) calls. At is Time.time when the hit was
        /// reported.
        /// </summary>
        record Hit(Enemy Target, Enemy Source, DAMAGETYPE Type, float Damage, float Distance, float At);

        /// <summary>
        /// xUnit creates a new class instance for each test, so this list starts empty in every
        /// test. Tests depend on its report order when they use dealt[0], Take(3),
        /// Skip(dealt.Count) and Skip(before).
        /// </summary>
        readonly List<Hit> hits = new List<Hit>();

        // The host's scene with every hit of it kept as Enemy.OnTakeDamage reports it (damage after DEF and MR).
        TestScene Scene()
        {
            var s = new TestScene();
            // Distance is computed from the positions at the moment of the report, so a foe that
            // is still walking in gives a larger value than one already in melee.
            Enemy.OnTakeDamage += (t, src, type, d) => hits.Add(new Hit(t, src, type, d,
                src == null ? 0 : Vector3.Distance(t.transform.position, src.transform.position), Time.time));
            return s;
        }

        /// <summary>
        /// The filter runs at call time, so a later call also sees hits reported after an earlier
        /// one. The Zibaochong test uses this to separate the blast from the earlier strikes.
        /// </summary>
        List<Hit> From(Enemy source) => hits.Where(h => h.Source == source).ToList();

        /// <summary>
        /// The default z of 4.5 puts units in the same row, and y 0.1 lifts them slightly off the
        /// ground. For example, At(6) and At(6.7f) are 0.7 apart.
        /// </summary>
        static Vector3 At(float x, float z = 4.5f) => new Vector3(x, 0.1f, z);

        // A blue Dadun that takes damage at face value (no DEF, no MR), lasts, and hits back for atk.
        static Enemy Foe(TestScene s, float x, float z = 4.5f, float atk = 0, FACTION faction = FACTION.BLUE)
        {
            var e = s.Spawn("Dadun", faction, At(x, z));
            // The 100000 HP keeps a foe alive for the whole test. With the default atk of 0 it
            // deals no damage, so only the Xingjiuche and Yibanzhiming tests raise it to make the
            // unit get hurt.
            e.BASEDEF = 0; e.BASEMR = 0; e.BASEHP = 100000; e.BASEATK = atk;
            return e;
        }

        [Fact]
        public void XiaoguanChargesThreeStrikesIntoAFiveHitCombo()
        {
            using var s = Scene();
            var x = s.Spawn("Xiaoguan", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f);
            s.Wait(7);
            // The foe stands 0.7 in front of the unit, close enough for melee. Only the first
            // eight hits on it are kept.
            var dealt = From(x).Where(h => h.Target == foe).Take(8).ToList();
            Assert.Equal(8, dealt.Count);
            Assert.All(dealt, h => Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type));
            // Each ratio is rounded to three places to absorb float error. Three plain strikes at
            // 1x are followed by five combo hits at 1.2x; for example, 120 damage at ATK 100 gives
            // 1.2. SP must return to 0 after the combo.
            Assert.Equal(new[] { 1f, 1f, 1f, 1.2f, 1.2f, 1.2f, 1.2f, 1.2f }, dealt.Select(h => (float)System.Math.Round(h.Damage / x.currentATK, 3)));
            Assert.Equal(0, x.GetComponent<EnemySP>().SP);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XinazheKillsItsFirstTargetOutrightThenStrikes()
        {
            using var s = Scene();
            var x = s.Spawn("Xinazhe", FACTION.RED, At(6));
            var first = Foe(s, 6.7f);
            s.Wait(1.2f);
            Assert.False(first.alive);
            // The first foe dies, yet no hit with x as its source is recorded, so the kill does
            // not appear in From(x).
            Assert.Empty(From(x));
            Assert.True(x.GetComponent<Xinazhe>().skilleffect.activeSelf);
            Assert.Equal(700, x.enemyBUFF.DEFADNUM);
            Assert.Equal(-0.3f, x.enemyBUFF.MOVESPEEDAD, 3);

            // A second foe at the same spot survives and takes ordinary hits at full ATK. After
            // the first kill, the unit also carries +700 DEF and -0.3 move speed.
            var second = Foe(s, 6.7f);
            s.Wait(3);
            Assert.True(second.alive);
            var dealt = From(x).Where(h => h.Target == second).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XingjiucheSpeedsUpOnceHurt()
        {
            using var s = Scene();
            var x = s.Spawn("Xingjiuche", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f, atk: 100);
            // At 0.3 s no speed-up has happened yet. The foe's atk of 100 is what hurts the unit
            // afterward and triggers the +150 attack speed and +1.5 move speed.
            s.Wait(0.3f);
            Assert.Equal(0, x.enemyBUFF.ATKSPDADNUM);
            s.Wait(2);
            Assert.True(x.currentHP < x.BASEHP);
            Assert.Equal(150, x.enemyBUFF.ATKSPDADNUM);
            Assert.Equal(1.5f, x.enemyBUFF.MOVESPEEDAD, 3);
            Assert.True(x.GetComponent<Xingjiuche>().effect.activeSelf);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XixuechongHealsByTheMagicDamageItDeals()
        {
            using var s = Scene();
            var x = s.Spawn("Xixuechong", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f);
            s.Wait(0.1f);
            // HP is set after the first 0.1 s so the heal can be measured from a known value. For
            // example, a 100 magic hit heals 2.2 x 100 and gives 300 + 220 = 520.
            x.currentHP = 300;
            s.Wait(0.9f);
            var hit = Assert.Single(From(x));
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(x.currentATK, hit.Damage, 2);
            Assert.Equal(300 + 2.2f * hit.Damage, x.currentHP, 1);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XueqiuLobsOneBombAtTheUnitBlockingItThenFightsInMelee()
        {
            using var s = Scene();
            var x = s.Spawn("Xueqiu", FACTION.RED, At(4.5f));
            var foe = Foe(s, 8);
            // The foe stands 3.5 away, so the unit starts in its ranged mode. The first hit is a
            // magic bomb at 1.5x ATK, and every later hit is physical at 1x. After the switch,
            // isFar is false and BASEATDS is 0.6.
            Assert.True(x.isFar);
            s.Wait(8);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.True(dealt.Count >= 2);
            Assert.Equal(DAMAGETYPE.MAGIC, dealt[0].Type);
            Assert.Equal(1.5f * x.currentATK, dealt[0].Damage, 2);
            Assert.All(dealt.Skip(1), h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.False(x.isFar);
            Assert.Equal(0.6f, x.BASEATDS, 3);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XuesiChainsChillingShotsAndBuffsAnAlly()
        {
            using var s = Scene();
            var x = s.Spawn("Xuesi", FACTION.RED, At(4.5f));
            // A red Dadun at z 5.5 serves as the ally. foe1 is at z 4.5 and foe2 at z 6, and
            // sorting the targets by z fixes their expected order whichever of the two was hit
            // first.
            var ally = Foe(s, 4.5f, 5.5f, faction: FACTION.RED);
            var foe1 = Foe(s, 8);
            var foe2 = Foe(s, 8, 6);
            s.Wait(1.5f);
            var shot = From(x).ToList();
            Assert.Equal(2, shot.Count);
            Assert.All(shot, h => Assert.Equal(DAMAGETYPE.MAGIC, h.Type));
            Assert.Equal(x.currentATK, shot[0].Damage, 2);
            // The second link of the chain deals 0.85x, for example 85 at ATK 100. Both foes must
            // end up chilled (ishanleng).
            Assert.Equal(0.85f * x.currentATK, shot[1].Damage, 2);
            Assert.Equal(new[] { foe1, foe2 }, shot.Select(h => h.Target).OrderBy(e => e.transform.position.z));
            Assert.True(foe1.ishanleng && foe2.ishanleng);

            s.Wait(3.5f);
            // By 5 s in, the ally has taken a 0.1x magic hit from the unit and carries XuesiBuff,
            // which adds +100 attack speed and +1 move speed.
            var onAlly = From(x).Where(h => h.Target == ally).ToList();
            Assert.NotEmpty(onAlly);
            Assert.Equal(DAMAGETYPE.MAGIC, onAlly[0].Type);
            Assert.Equal(0.1f * x.currentATK, onAlly[0].Damage, 2);
            Assert.NotNull(ally.GetComponent<XuesiBuff>());
            Assert.Equal(100, ally.enemyBUFF.ATKSPDADNUM);
            Assert.Equal(1, ally.enemyBUFF.MOVESPEEDAD, 3);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XulagujiaocheLeavesThreeSoldiersWhenItDiesBlocked()
        {
            using var s = Scene();
            var x = s.Spawn("Xulagujiaoche", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f);
            s.Wait(1.5f);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });

            // REAL damage from a null source kills the unit outright. This hit is not counted in
            // From(x), because its source is null.
            x.TakeDamage(null, 100000, DAMAGETYPE.REAL);
            s.Wait(0.5f);
            Assert.False(x.alive);
            // The three Laiyinxiaobing must appear in the red list. The foe still stands 0.7 away,
            // blocking the unit when it dies.
            var soldiers = EnemyManager.Instance.RedEnemies.Where(g => g.GetComponent<Laiyinxiaobing>() != null).ToList();
            Assert.Equal(3, soldiers.Count);
            Assert.All(soldiers, g => Assert.Equal(FACTION.RED, g.GetComponent<Enemy>().faction));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void XunluzhepaodunFiresTwoShellsThenPunches()
        {
            using var s = Scene();
            var x = s.Spawn("Xunluzhepaodun", FACTION.RED, At(4.5f));
            var foe = Foe(s, 8);
            // The slow foe walks in gradually, so two shells land while it is more than 1.5 away,
            // and punches follow once it is within 0.8. After that, SP is 0, isFar is false and
            // BASEATDS is 0.4.
            foe.BASEMOVESPEED = 0.5f;
            s.Wait(8);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.Equal(2, dealt.Count(h => h.Distance > 1.5f));
            Assert.Contains(dealt, h => h.Distance <= 0.8f);
            Assert.Equal(0, x.GetComponent<EnemySP>().SP);
            Assert.False(x.isFar);
            Assert.Equal(0.4f, x.BASEATDS, 3);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void YangShootsMagicBoltsFromRange()
        {
            using var s = Scene();
            var x = s.Spawn("Yang", FACTION.RED, At(4.5f));
            var foe = Foe(s, 8);
            s.Wait(1.5f);
            // Exactly one bolt in 1.5 s, fired across the 3.5 gap, which is why Distance is above
            // 2.
            var hit = Assert.Single(From(x));
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(x.currentATK, hit.Damage, 2);
            Assert.True(hit.Distance > 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void YibanzhimingHardensAgainstTheHitsItTakes()
        {
            using var s = Scene();
            var x = s.Spawn("Yibanzhiming", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f, atk: 100);
            var mate = Foe(s, 2, faction: FACTION.RED);
            var y = x.GetComponent<Yibanzhiming>();
            s.Wait(1.2f);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.True(y.physicalnum >= 1);
            // Each physical hit taken adds 200/3 DEF; for example, 3 hits give 200.
            Assert.Equal(y.physicalnum * 200f / 3f, x.enemyBUFF.DEFADNUM, 2);

            x.TakeDamage(foe, 10, DAMAGETYPE.MAGIC);
            x.TakeDamage(mate, 10, DAMAGETYPE.MAGIC);
            // Two magic hits, one from the blue foe and one from the red mate at x 2, raise
            // magicnum only to 1. One stack gives 200/75, about 2.667 MR.
            Assert.Equal(1, y.magicnum);
            Assert.Equal(200f / 75f, x.enemyBUFF.MRADNUM, 3);

            Assert.False(y.physicaleffect.activeSelf);
            // Forty 1-point hits push the count past its cap: physicalnum stops at 30, and 30 x
            // 200/3 = 2000 DEF. At the cap the physical effect shows while the magic effect stays
            // off.
            for (int i = 0; i < 40; i++) x.TakeDamage(null, 1, DAMAGETYPE.PHYSICAL);
            s.Wait(0.1f);
            Assert.Equal(30, y.physicalnum);
            Assert.Equal(2000, x.enemyBUFF.DEFADNUM, 1);
            Assert.True(y.physicaleffect.activeSelf);
            Assert.False(y.magiceffect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void YijiaTurnsToMagicAfterThreeShots()
        {
            using var s = Scene();
            var x = s.Spawn("Yijia", FACTION.RED, At(4.5f));
            var foe = Foe(s, 8);
            var yijia = x.GetComponent<Yijia>();
            s.Wait(0.1f);
            // Before its release, the unit carries -50 attack speed. The loop below stops at
            // Time.time 10 even if isJiefang never turns true.
            Assert.Equal(-50, x.enemyBUFF.ATKSPDADNUM);
            while (!yijia.isJiefang && Time.time < 10) s.Wait(0.1f);
            Assert.True(yijia.jiefangeffect.activeSelf);
            Assert.Equal(0, x.enemyBUFF.ATKSPDADNUM);
            Assert.Equal(0.5f, x.enemyBUFF.ATKAD, 3);
            s.Wait(1.5f);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.True(dealt.Count >= 4);
            // Hits are measured against BASEATK. The first three are physical at 1x and the later
            // ones are magic at 1.5x, for example 150 at BASEATK 100.
            Assert.All(dealt.Take(3), h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.BASEATK, h.Damage, 2); });
            Assert.All(dealt.Skip(3), h => { Assert.Equal(DAMAGETYPE.MAGIC, h.Type); Assert.Equal(1.5f * x.BASEATK, h.Damage, 2); });
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ZhengqizhancheEnragesAtHalfHealthAndShakesOffStun()
        {
            using var s = Scene();
            var x = s.Spawn("Zhengqizhanche", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f);
            var z = x.GetComponent<Zhengqizhanche>();
            s.Wait(1.5f);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });
            Assert.False(z.isTalentEffected);

            // The unit is stunned for 10 s, and HP is then dropped to 40%, below half. Within 0.1
            // s the stun is gone, stun and freeze immunity are set, and the unit gains +1 move
            // speed and +100 attack speed.
            x.GetControlled(CONTROLTYPE.XUANYUN, 10);
            s.Wait(0.1f);
            Assert.True(x.isxuanyun);
            x.currentHP = x.BASEHP * 0.4f;
            s.Wait(0.1f);
            Assert.False(x.isxuanyun);
            Assert.True(x.isxuanyunkangkangxing && x.isdongjiekangxing);
            Assert.Equal(1, x.enemyBUFF.MOVESPEEDAD, 3);
            Assert.Equal(100, x.enemyBUFF.ATKSPDADNUM);
            Assert.True(z.effect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ZhigushouShootsFromRangeAndBleedsTwoHundredASecond()
        {
            using var s = Scene();
            var x = s.Spawn("Zhigushou", FACTION.RED, At(4.5f));
            var foe = Foe(s, 8);
            s.Wait(1.5f);
            var hit = Assert.Single(From(x));
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(x.currentATK, hit.Damage, 2);
            Assert.True(hit.Distance > 2);
            // The allowed range covers 1.45 to 1.55 s of bleeding at 200 a second, about 300 HP
            // lost in the 1.5 s waited.
            Assert.InRange(x.currentHP, x.BASEHP - 200 * 1.55f, x.BASEHP - 200 * 1.45f);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ZibaochongBlowsUpAfterItDies()
        {
            using var s = Scene();
            var x = s.Spawn("Zibaochong", FACTION.RED, At(6));
            var foe = Foe(s, 6.7f);
            s.Wait(1);
            var dealt = From(x).Where(h => h.Target == foe).ToList();
            Assert.NotEmpty(dealt);
            Assert.All(dealt, h => { Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type); Assert.Equal(x.currentATK, h.Damage, 2); });

            // ATK is read before the kill, so the blast can be checked against the value the unit
            // had while alive.
            float atk = x.currentATK;
            x.TakeDamage(null, 100000, DAMAGETYPE.REAL);
            s.Wait(0.2f);
            Assert.True(x.GetComponent<Zibaochong>().bombeffect.activeSelf);
            // 0.2 s after death the bomb effect is on, but no new hit has been reported yet.
            // Within the next second exactly one physical blast of 4x lands on the foe.
            Assert.Equal(dealt.Count, From(x).Count);
            s.Wait(1);
            var blast = From(x).Skip(dealt.Count).ToList();
            var hit = Assert.Single(blast);
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(4 * atk, hit.Damage, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ZizaiShootsCrossesShieldsAndComesBackInItsSecondForm()
        {
            using var s = Scene();
            var x = s.Spawn("Zizai", FACTION.RED, At(4.5f));
            var foe = Foe(s, 5.2f);
            var zizai = x.GetComponent<Zizai>();
            float atk = x.BASEATK;

            // Staggered while blocked, the shot under way is called off.
            var attack = x.GetComponent<EnemyAttack>();
            while (attack.attackTimer <= 0 && Time.time < 1) s.Wait(1f / 30);
            // The loop above waits until attackTimer shows an attack under way, capped at
            // Time.time 1. The one-second stagger then cancels it, and no hit is recorded.
            x.GetControlled(CONTROLTYPE.ZHANLI, 1);
            s.Wait(1);
            Assert.Empty(From(x));

            // Form 1: magic shots, and a cross strike of 2 x ATK once the cross meter runs out.
            s.Wait(5);
            // Ratios are taken against BASEATK read at the start. Both a 1x shot and a 2x cross
            // must occur, and every hit in form 1 is magic.
            var form1 = From(x).Select(h => (float)System.Math.Round(h.Damage / atk, 3)).ToList();
            Assert.All(From(x), h => Assert.Equal(DAMAGETYPE.MAGIC, h.Type));
            Assert.Contains(1f, form1);
            Assert.Contains(2f, form1);

            // The shield: rooted behind 7500, and if it holds for 8 s it bursts for 8 x ATK around it.
            zizai.shieldsp.SP = 0;
            while (zizai.ShieldDuration <= 0 && Time.time < 10) s.Wait(0.1f);
            // Setting shieldsp.SP to 0 brings on the shield, and the loop waits until
            // ShieldDuration is positive, capped at Time.time 10. After 9 s the 8x magic burst
            // must have landed and the shield must be gone.
            Assert.True(x.iszifu);
            Assert.Equal(7500, x.currentAllShield, 1);
            s.Wait(9);
            Assert.Contains(From(x), h => h.Type == DAMAGETYPE.MAGIC && System.Math.Abs(h.Damage - 8 * atk) < 0.01f);
            Assert.Equal(0, x.currentAllShield);

            // Death with a revive left: the second form, untouchable for a while, then two shots and two crosses.
            x.TakeDamage(null, 100000, DAMAGETYPE.REAL);
            // The revive leaves the unit alive in form 2, invincible and untargetable. Hits from
            // before it are skipped by count.
            s.Wait(0.1f);
            Assert.True(x.alive && zizai.is2 && x.isinvincible && x.isUntargetable);
            int before = From(x).Count;
            s.Wait(5.2f);
            // After 5.2 s, HP is back to BASEHP, ATKAD is +0.1 and the effect shows. After 6.5 s
            // more, the unit can be hit and targeted again.
            Assert.Equal(x.BASEHP, x.currentHP);
            Assert.Equal(0.1f, x.enemyBUFF.ATKAD, 3);
            Assert.True(zizai.effect.activeSelf);
            s.Wait(6.5f);
            Assert.False(x.isinvincible || x.isUntargetable);
            // Form 2 ratios are taken against 1.1x BASEATK. For example, at BASEATK 100 a 220
            // cross gives 2, so two crosses and at least two 1x shots are expected.
            var form2 = From(x).Skip(before).Select(h => (float)System.Math.Round(h.Damage / (1.1f * atk), 3)).ToList();
            Assert.Equal(2, form2.Count(d => d == 2f));
            Assert.True(form2.Count(d => d == 1f) >= 2);
            Assert.Empty(s.Errors);
        }
    }
}
