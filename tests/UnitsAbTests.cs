/*
 * Scenario tests for a batch of unit types, each spawning one red unit against one or more blue
 * Dadun foes in a TestScene. Each test records hits, lets the scene run with Wait, then checks the
 * unit's flags, stats, effect objects and recorded damage. Expected damage comes from the Physical
 * and Magic helpers, which read the units' current stats when the assertion runs. So each
 * comparison holds only while those stats still match the ones in force when the hit landed. Every
 * test ends by asserting that the scene logged no errors.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Unit types Fubai to Jingzi: each one spawned against a foe shows its own effect.</summary>
    public class UnitsAbTests
    {
        /// <summary>
        /// Float comparison with a fixed 0.01 tolerance, used where a hit is searched for among
        /// many rather than checked with Assert.Equal's precision argument.
        /// </summary>
        static bool Near(float a, float b) => System.Math.Abs(a - b) < 0.01f;
        /// <summary>
        /// Places units 0.1 above the ground on a shared row at z 4.5 unless another z is given, so
        /// most fights run along x only.
        /// </summary>
        static Vector3 At(float x, float z = 4.5f) => new Vector3(x, 0.1f, z);
        /// <summary>
        /// Physical damage is the attacker's ATK times the multiplier minus the share of the
        /// target's DEF that is not ignored, floored at 5% of the scaled ATK. For example, ATK 180
        /// against DEF 400 gives 180 - 400 = -220, so the floor of 9 applies. With ignore 0.6, only
        /// 40% of DEF is subtracted.
        /// </summary>
        static float Physical(Enemy from, Enemy to, float mult = 1, float ignore = 0) => Mathf.Max(from.currentATK * mult - to.currentDEF * (1 - ignore), from.currentATK * mult * 0.05f);
        /// <summary>
        /// Magic damage is the scaled ATK cut by the target's MR as a percentage: with MR 70, an
        /// ATK of 180 deals 180 * 30 / 100 = 54.
        /// </summary>
        static float Magic(Enemy from, Enemy to, float mult = 1) => from.currentATK * mult * (100 - to.currentMR) / 100;

        /// <summary>
        /// Foe b is about 0.67 from foe a (dx 0.3, dz 0.6), so it lies inside the splash around a.
        /// </summary>
        [Fact]
        public void FubaiSplashesBringsADiaolingAndEnragesItOnDeath()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var fubai = s.Spawn("Fubai", FACTION.RED, At(5));
            var a = s.Spawn("Dadun", FACTION.BLUE, At(6));
            var b = s.Spawn("Dadun", FACTION.BLUE, At(6.3f, 5.1f));
            s.Wait(2.5f);
            // Single requires exactly one red unit with a Diaoling component after 2.5 seconds.
            // The reference is taken now because the later death checks read it.
            var diaoling = EnemyManager.Instance.RedEnemies.Single(g => g.GetComponent<Diaoling>() != null).GetComponent<Diaoling>();
            // One swing hits every foe within 1.3 of the target.
            var swing = hits.Where(h => h.Source == fubai).ToList();
            Assert.Contains(swing, h => h.Target == a && h.Type == DAMAGETYPE.PHYSICAL);
            Assert.Contains(swing, h => h.Target == b && h.Type == DAMAGETYPE.PHYSICAL);
            // Only the first of Fubai's recorded hits is checked against the plain formula, using
            // foe a's DEF.
            Assert.Equal(Physical(fubai, a), swing[0].Damage, 0.01);

            // The skill: three times ATK on the same splash.
            fubai.GetComponent<Fubai>().enemysp.SP = 0;
            hits.Clear();
            s.Wait(2.5f);
            Assert.Contains(hits, h => h.Source == fubai && Near(h.Damage, Physical(fubai, h.Target, 3)));

            // Setting HP to zero kills Fubai; the Diaoling captured above must then be flagged and
            // show its kuangbao object.
            fubai.currentHP = 0;
            s.Wait(0.2f);
            Assert.True(diaoling.iseffect);
            Assert.True(diaoling.kuangbao.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JiefangquanPowersUpOnItsFourthAttack()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Jiefangquan", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            // The large HP keeps the foe alive through the 13 seconds of swings this test needs.
            foe.BASEHP = 100000;
            s.Wait(3);
            var jfq = unit.GetComponent<Jiefangquan>();
            // Before the power-up the unit carries a -50 attack-speed modifier, and its first hit
            // is plain physical.
            Assert.Equal(-50, unit.enemyBUFF.ATKSPDADNUM);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            s.Wait(10);
            Assert.True(jfq.isJiefang);
            Assert.True(jfq.jiefangeffect.activeSelf);
            Assert.Equal(0, unit.enemyBUFF.ATKSPDADNUM);
            // After the power-up: ATK x1.5 and 60% of DEF ignored.
            Assert.Equal(300, unit.currentATK, 0.01);
            // The last hit is checked with 60% of the foe's DEF ignored, so it must land after the
            // power-up.
            Assert.Equal(Physical(unit, foe, 1, 0.6f), hits.Last(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JiesidunShootsStunsAndRevivesIntoMelee()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Jiesidun", FACTION.RED, At(4));
            // The foe starts 3 away, so the first hits are ranged shots, which are checked as
            // magic damage against the foe's MR.
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(7));
            foe.BASEHP = 100000;
            s.Wait(3);
            Assert.Equal(70, unit.currentMR, 0.01);
            Assert.Equal(Magic(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            Assert.Equal(DAMAGETYPE.MAGIC, hits.First(h => h.Source == unit).Type);
            // The fourth shot is the skill: it stuns.
            bool stunned = false;
            // Polls every 0.25 seconds for at most 40 steps (10 seconds) and stops as soon as the
            // foe shows a stun.
            for (int i = 0; i < 40 && !stunned; i++) { s.Wait(0.25f); stunned = foe.isxuanyun; }
            Assert.True(stunned);

            // Lethal damage does not remove the unit: it stays alive, invincible and untargetable
            // for a revive period. After that it becomes a melee unit with a 0.4 attack data
            // value, an ATI of 1 and ATK 180 + 700 = 880, dealing physical hits.
            unit.currentHP = 0;
            s.Wait(0.2f);
            Assert.True(unit.alive);
            Assert.True(unit.isinvincible && unit.isUntargetable);
            s.Wait(4);
            Assert.False(unit.isinvincible);
            Assert.False(unit.isFar);
            Assert.Equal(0.4f, unit.BASEATDS);
            Assert.Equal(1, unit.BASEATI, 0.01);
            Assert.Equal(180 + 700, unit.currentATK, 0.01);
            hits.Clear();
            s.Wait(3);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void GouProBitesWithOneOfItsThreeSounds()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("GouPro", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Physical(unit, foe), hit.Damage, 0.01);
            var gou = unit.GetComponent<GouPro>();
            // The clip on the audio source after a bite must be one of the unit's listed clips.
            Assert.Contains(gou.audioSource.clip, gou.audioClips);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void GuangjianDealsMagicDamage()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Guangjian", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(Magic(unit, foe), hit.Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void GuxingdadunLosesArmourWithEveryHitTaken()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Guxingdadun", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            // Every recorded hit taken is counted, and each one lowers DEF by 50 and MR by 2.
            // Three hits taken, for example, give damagenum 3, DEF -150 and MR -2 * 3 = -6.
            s.Wait(4);
            var dadun = unit.GetComponent<Guxingdadun>();
            int taken = hits.Count(h => h.Target == unit);
            Assert.True(taken > 0);
            Assert.Equal(taken, dadun.damagenum);
            Assert.Equal(-50f * taken, unit.enemyBUFF.DEFADNUM);
            Assert.Equal(-2f * taken, unit.enemyBUFF.MRADNUM);
            // The armour loss is on this unit, so its own outgoing hit still uses the foe's DEF
            // unchanged.
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HongdaoGainsAttackBelowHalfHealth()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Hongdao", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            // 45% of BASEHP puts the unit below half health, which should trigger the talent
            // within the next 2 seconds.
            unit.currentHP = unit.BASEHP * 0.45f;
            s.Wait(2);
            var hongdao = unit.GetComponent<Hongdao>();
            Assert.True(hongdao.isTalentEffected);
            Assert.True(hongdao.effect.activeSelf);
            // The talent multiplies ATK by 2.8: 180 * 2.8 = 504. The last hit is then checked with
            // this raised ATK.
            Assert.Equal(180 * 2.8f, unit.currentATK, 0.01);
            Assert.Equal(Physical(unit, foe), hits.Last(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HongmaoRegeneratesAndHits()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            // The two units start 6 apart, so no damage arrives during the first second of
            // regeneration.
            var unit = s.Spawn("Hongmao", FACTION.RED, At(3));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(9));
            s.Wait(0.1f);
            unit.currentHP = 1000;
            s.Wait(1);
            // From 1000 HP, one second must bring it to 1250, give or take 5.
            Assert.Equal(1250, unit.currentHP, 5.0);
            s.Wait(4);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HongzhizhuSplitsIntoThreeExingliuOnDeath()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Hongzhizhu", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            // Killed by the foe's own swings.
            unit.currentHP = 1;
            s.Wait(2);
            Assert.False(unit.alive);
            Assert.Equal(3, EnemyManager.Instance.RedEnemies.Count(g => g.GetComponent<Exingliu>() != null));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuadianfengWakesOnFirstDamageAndDrainsSan()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huadianfeng", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            // At 0.5 seconds nothing has damaged the unit yet, so it must still be dormant.
            s.Wait(0.5f);
            var feng = unit.GetComponent<Huadianfeng>();
            Assert.False(feng.isEffected);
            s.Wait(3);
            Assert.True(feng.isEffected);
            Assert.True(feng.effect.activeSelf);
            // Once awake it gains a move-speed modifier of 5 and shows its effect object.
            Assert.Equal(5, unit.enemyBUFF.MOVESPEEDAD);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Near(h.Damage, Physical(unit, foe)));
            // The aura and the hit both fill the SAN gauge: 0.2 ATK a second and 0.1 ATK a hit.
            int swings = hits.Count(h => h.Source == unit);
            float san = foe.BASEELEMENTHP - foe.currentSanHP;
            // The lower bound counts two seconds of aura plus one share per swing. With ATK 100
            // and 3 swings that is 40 + 30 = 70 of the foe's SAN gauge, minus a 0.01 margin.
            Assert.True(san >= 0.2f * unit.currentATK * 2 + 0.1f * unit.currentATK * swings - 0.01f);
            // HP must fall below BASEHP minus all recorded damage taken, so the unit also loses HP
            // beyond the hits it receives.
            Assert.True(unit.currentHP < unit.BASEHP - hits.Where(h => h.Target == unit).Sum(h => h.Damage));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuadongzheAddsSanToItsHit()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huadongzhe", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2);
            // Single demands exactly one hit in 2 seconds. The foe's SAN gauge must then be down
            // by exactly 0.15 ATK.
            var hit = hits.Single(h => h.Source == unit);
            Assert.Equal(Physical(unit, foe), hit.Damage, 0.01);
            Assert.Equal(foe.BASEELEMENTHP - 0.15f * unit.currentATK, foe.currentSanHP, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuilimaoDashesThroughItsBlockerAfterTwoHits()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huilimao", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            foe.BASEHP = 100000;
            var mao = unit.GetComponent<Huilimao>();
            float side = 0;
            // Polls every 0.1 seconds for up to 6 seconds until the unit's x passes the foe's,
            // meaning it ended up beyond its blocker.
            for (int i = 0; i < 60 && side <= 0; i++) { s.Wait(0.1f); side = unit.transform.position.x - foe.transform.position.x; }
            // Two swings, then the dash hit, and it stands past the blocker.
            Assert.True(side > 0);
            // Exactly three full-damage physical hits on the blocker: two swings plus the dash
            // hit. After it the skill meter must be empty.
            Assert.Equal(3, hits.Count(h => h.Source == unit && h.Target == foe && Near(h.Damage, Physical(unit, foe))));
            Assert.True(mao.skilleffect.activeSelf);
            Assert.Equal(0, mao.enemysp.SP);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuiweiHoldsAMagicShieldAndArmourUntilItBreaks()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huiwei", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(2.5f);
            var wei = unit.GetComponent<Huiwei>();
            // After spawning, the unit holds a 10002 magic shield and 1750 extra DEF, with effect1
            // showing.
            Assert.Equal(10002, unit.currentMagicShield);
            Assert.Equal(unit.BASEDEF + 1750, unit.currentDEF);
            Assert.True(wei.effect1.activeSelf);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);

            // 10000 magic damage leaves the shield at 2 and swaps effect1 for effect3. The next
            // 100 takes the shield to 0, removes the extra DEF, sets move speed +2 and hides
            // effect3.
            unit.TakeDamage(foe, 10000, DAMAGETYPE.MAGIC);
            s.Wait(0.1f);
            Assert.True(wei.effect3.activeSelf && !wei.effect1.activeSelf);
            unit.TakeDamage(foe, 100, DAMAGETYPE.MAGIC);
            s.Wait(0.1f);
            Assert.Equal(0, unit.currentMagicShield);
            Assert.Equal(unit.BASEDEF, unit.currentDEF);
            Assert.Equal(2, unit.enemyBUFF.MOVESPEEDAD);
            Assert.False(wei.effect3.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuoqiushushiSendsFireballsThatBurst()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huoqiushushi", FACTION.RED, At(3));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6.5f));
            foe.BASEHP = 100000;
            // After 3.8 seconds exactly one battle token must exist. It is a red-faction Enemy but
            // is not listed among the red units.
            s.Wait(3.8f);
            var ball = EnemyManager.Instance.battletokens.Single().GetComponent<Enemy>();
            Assert.Equal(FACTION.RED, ball.faction);
            Assert.DoesNotContain(ball.gameObject, EnemyManager.Instance.RedEnemies);
            s.Wait(3);
            // The burst: magic damage and the same amount into the fire gauge, from no source unit.
            var burst = hits.Single(h => h.Target == foe && h.Type == DAMAGETYPE.MAGIC);
            // The fire gauge drop must lie in (0, 300]. The burst's damage is that same amount
            // reduced by the foe's MR, for example 300 at MR 0 deals 300.
            float fire = foe.BASEELEMENTHP - foe.currentFireHP;
            Assert.True(fire > 0 && fire <= 300);
            Assert.Null(burst.Source);
            Assert.Equal(fire * (100 - foe.currentMR) / 100, burst.Damage, 0.01);
            // Unity's overloaded == reports a destroyed object as null, so this checks that the
            // ball is gone after bursting. The caster itself never records a hit.
            Assert.True(ball == null);
            Assert.DoesNotContain(hits, h => h.Source == unit);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuoyouhetiBringsAYingrenAndSlowsFoesNearIt()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huoyouheti", FACTION.RED, At(6));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(7));
            s.Wait(0.1f);
            // Spawning the unit also brings exactly one red Huoyouyingren, placed with x between
            // -0.05 and 1.05.
            var own = EnemyManager.Instance.RedEnemies.Single(g => g.GetComponent<Huoyouyingren>() != null);
            Assert.Equal(0.5f, own.transform.position.x, 0.55);
            Assert.Equal(70, unit.currentMR, 0.01);
            // A second Yingren placed 1 from the unit switches on its aura, which gives the foe a
            // HuoyouweiduiBUFF and -30 attack speed.
            s.Spawn("Huoyouyingren", FACTION.RED, At(5));
            s.Wait(2);
            var heti = unit.GetComponent<Huoyouheti>();
            Assert.True(heti.iseffect && heti.jiangongsu.activeSelf);
            Assert.True(foe.GetComponent<HuoyouweiduiBUFF>().iseffect);
            Assert.Equal(-30, foe.enemyBUFF.ATKSPDADNUM);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuoyouweiduiSlowsFoesNearItWithAYingren()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huoyouweidui", FACTION.RED, At(6));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(7));
            s.Wait(1.5f);
            Assert.Equal(70, unit.currentMR, 0.01);
            // Without a Yingren near it, the foe has no HuoyouweiduiBUFF component at all.
            Assert.Null(foe.GetComponent<HuoyouweiduiBUFF>());
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            // A Yingren placed 1 away must turn on the aura within half a second.
            s.Spawn("Huoyouyingren", FACTION.RED, At(5));
            s.Wait(0.5f);
            var weidui = unit.GetComponent<Huoyouweidui>();
            Assert.True(weidui.iseffect && weidui.jiangongsu.activeSelf);
            Assert.Equal(-30, foe.enemyBUFF.ATKSPDADNUM);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void HuoyouyingrenShootsFromHidingAndSpeedsUpNearAWeidui()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Huoyouyingren", FACTION.RED, At(4));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(7));
            s.Wait(2);
            var ying = unit.GetComponent<Huoyouyingren>();
            // The unit is hidden from the start, so the foe's movement has no closest target while
            // the unit still lands magic hits.
            Assert.True(unit.isYinni && ying.yinni.activeSelf);
            Assert.Null(foe.GetComponent<EnemyMove>().closestTarget);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(Magic(unit, foe), hit.Damage, 0.01);

            // A Weidui placed 0.5 away should give the unit an ATI modifier of -1.2 within 0.2
            // seconds, leaving currentATI at 1.3.
            s.Spawn("Huoyouweidui", FACTION.RED, At(3.5f));
            s.Wait(0.2f);
            Assert.Equal(-1.2f, unit.enemyBUFF.ATIADNUM, 0.001);
            Assert.True(ying.jiagongsu.activeSelf);
            Assert.Equal(1.3f, unit.currentATI, 0.001);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JianSlashesDashesRevivesAndShakesFoes()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Jian", FACTION.RED, At(5));
            var a = s.Spawn("Dadun", FACTION.BLUE, At(6.2f));
            // Foe a is 1.2 from the unit, and foe b is about 0.82 from a (dx 0.2, dz 0.8). Both
            // are within reach of one area slash.
            var b = s.Spawn("Dadun", FACTION.BLUE, At(6.4f, 5.3f));
            a.BASEHP = b.BASEHP = 100000;
            s.Wait(1);
            var jian = unit.GetComponent<Jian>();
            // Both meters start empty: the area slash hits both foes at once, then, after its
            // lockout, the dash goes through the blocker.
            Assert.Contains(hits, h => h.Source == unit && h.Target == a);
            Assert.Contains(hits, h => h.Source == unit && h.Target == b);
            Assert.True(jian.damagesp.SP > 10);
            s.Wait(4.5f);
            // After 4.5 more seconds the unit's x must be past foe a, so the dash carried it
            // through.
            Assert.True(unit.transform.position.x > a.transform.position.x);
            Assert.True(jian.flashsp.SP > 25);
            // The dash's stun resistance ends with it.
            unit.GetControlled(CONTROLTYPE.XUANYUN, 0.5f);
            s.Wait(0.1f);
            Assert.True(unit.isxuanyun);
            s.Wait(0.5f);

            // Lethal damage puts the unit into its second phase (is2): alive, untargetable and
            // flagged iszifu. Those flags and isunblockable must be clear 5 seconds later.
            unit.currentHP = 0;
            s.Wait(0.2f);
            Assert.True(unit.alive && jian.is2);
            Assert.True(unit.isUntargetable && unit.iszifu);
            s.Wait(5);
            Assert.False(unit.iszifu || unit.isunblockable);
            Assert.True(jian.invincibleeffect.activeSelf);
            // Dropping to 70% of BASEHP must bring jiaoxiecount to 2 and leave at least one of the
            // two foes flagged iszhanli.
            unit.currentHP = unit.BASEHP * 0.7f;
            s.Wait(0.1f);
            Assert.Equal(2, jian.jiaoxiecount);
            Assert.True(a.iszhanli || b.iszhanli);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JianEndsItsDashWhenItsTargetFallsDuringIt()
        {
            using var s = new TestScene();
            var unit = s.Spawn("Jian", FACTION.RED, At(5));
            var a = s.Spawn("Dadun", FACTION.BLUE, At(6.2f));
            // A second foe far off, at x 11, is made untargetable at once.
            s.Spawn("Dadun", FACTION.BLUE, At(11, 8.5f)).isUntargetable = true;
            a.BASEHP = 100000;
            // Steps 1/30 of a second for up to 200 frames, about 6.7 seconds, until the unit turns
            // invincible for its dash.
            for (int i = 0; i < 200 && !unit.isinvincible; i++) s.Wait(1 / 30f);
            Assert.True(unit.isinvincible);
            // Killing the dash target must end the invincibility within one second.
            a.currentHP = 0;
            s.Wait(1);
            Assert.False(unit.isinvincible);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JiangshiTakesATenthOfTheDamage()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Jiangshi", FACTION.RED, At(5));
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(6));
            s.Wait(3);
            var taken = hits.Where(h => h.Target == unit).ToList();
            Assert.NotEmpty(taken);
            // HP must fall by a tenth of the recorded damage, so the recorded hits hold the damage
            // before the cut. For example, 500 recorded means 50 HP lost.
            Assert.Equal(unit.BASEHP - 0.1f * taken.Sum(h => h.Damage), unit.currentHP, 0.01);
            Assert.Equal(Physical(unit, foe), hits.First(h => h.Source == unit).Damage, 0.01);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void JingziShootsItsBlockerAndChargesADoubleShotEvenAfterAStun()
        {
            using var s = new TestScene();
            var hits = s.RecordHits();
            var unit = s.Spawn("Jingzi", FACTION.RED, At(5));
            // The foe starts 2.5 away. Both HP values are raised so neither dies during the long
            // waits.
            var foe = s.Spawn("Dadun", FACTION.BLUE, At(7.5f));
            unit.BASEHP = 5000;
            foe.BASEHP = 100000;
            s.Wait(5.5f);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(Magic(unit, foe), hit.Damage, 0.01);

            // Stunned as the meter runs out: the charge still comes once the stun is over.
            var jingzi = unit.GetComponent<Jingzi>();
            // The meter has half a second left as a 1-second stun starts. Within 1.5 seconds the
            // unit must still be charging (isxuli).
            jingzi.enemysp.SP = 0.5f;
            unit.GetControlled(CONTROLTYPE.XUANYUN, 1);
            s.Wait(1.5f);
            Assert.True(jingzi.isxuli);
            hits.Clear();
            s.Wait(6);
            // Within 6 more seconds a shot of twice the normal magic damage must land, and the
            // unit's attack speed must be +100.
            Assert.Contains(hits, h => h.Source == unit && Near(h.Damage, Magic(unit, foe, 2)));
            Assert.Equal(100, unit.enemyBUFF.ATKSPDADNUM);
            Assert.Empty(s.Errors);
        }
    }
}
