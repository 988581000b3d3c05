/*
 * Tests unit behaviour by spawning each unit type in a fresh TestScene next to foes whose base ATK
 * is zeroed, then advancing simulated time with Wait. A static Enemy.OnTakeDamage handler logs
 * every hit, together with the frame time and the source's ATK and move speed at that moment. Phys
 * and Magic recompute what a hit should deal from the target's current DEF or MR, so assertions
 * compare logged damage with these formulas, or with a scaled raw attack. The nested Hit record
 * hides the namespace-level Hit of the same name, so Hit inside this class means the richer one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Unit types Aicunzhe to Fengkui, each spawned against a foe in the host's scene.</summary>
    public class UnitsAaTests
    {
        /// <summary>
        /// Aliases that keep the many Spawn calls short.
        /// </summary>
        const FACTION RED = FACTION.RED, BLUE = FACTION.BLUE;

        /// <summary>One hit as Enemy.OnTakeDamage reports it, with the source's ATK and move speed at that moment.</summary>
        record Hit(float Time, Enemy Target, Enemy Source, DAMAGETYPE Type, float Damage, float SourceAtk, float SourceSpeed);

        /// <summary>
        /// Adds a new handler to the static event and never removes it, so the returned list keeps
        /// growing for the rest of the scene. A hit with a null source records 0 for ATK and speed.
        /// </summary>
        static List<Hit> Hits()
        {
            var hits = new List<Hit>();
            // ATK and speed are read when the hit is raised, not afterwards. This lets a test
            // check damage that scales with stacking buffs or a speed-based charge against the
            // values that held when the hit landed.
            Enemy.OnTakeDamage += (t, src, type, d) => hits.Add(new Hit(Time.time, t, src, type, d, src == null ? 0 : src.currentATK, src == null ? 0 : src.currentMOVESPEED));
            return hits;
        }

        /// <summary>
        /// Puts a unit at board position x, z with the 0.1 height used for every spawn.
        /// </summary>
        static Vector3 At(float x, float z) => new Vector3(x, 0.1f, z);

        /// <summary>A foe that walks and blocks but deals no damage.</summary>
        static Enemy Harmless(TestScene s, string prefab, FACTION side, float x, float z)
        {
            // The unit is spawned first, then its base ATK is zeroed before any Wait runs. It
            // still walks, blocks and can be targeted.
            var e = s.Spawn(prefab, side, At(x, z));
            // With atk 0 both Phys and Magic return 0, because the 5% floor is also 0.
            e.BASEATK = 0;
            return e;
        }

        // What TakeDamage reports: DEF taken off, MR as a percentage, at least 5% of the raw attack.
        static float Phys(float atk, Enemy t) => Math.Max(atk - t.currentDEF, atk * 0.05f);
        /// <summary>
        /// Example for Phys against the Dadun's 120 DEF: Phys(180) = max(60, 9) = 60, and Phys(100)
        /// = max(-20, 5) = 5. Example for Magic against its 10 MR: Magic(160) = max(144, 8) = 144.
        /// </summary>
        static float Magic(float atk, Enemy t) => Math.Max(atk * (100 - t.currentMR) / 100, atk * 0.05f);

        /// <summary>
        /// Advances in 0.1 s steps and checks done before each step, so it may overshoot by up to
        /// 0.1 s. It simply returns once seconds have passed, and the caller's asserts decide
        /// whether the test fails.
        /// </summary>
        static void WaitUntil(TestScene s, Func<bool> done, float seconds)
        {
            for (float t = 0; t < seconds && !done(); t += 0.1f) s.Wait(0.1f);
        }

        [Fact]
        public void AicunzheStrikesWithMagic()
        {
            // Disposing the scene puts the debug sink back to the console and deletes its data
            // folder.
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Aicunzhe", RED, At(5, 4.5f));
            // One unit apart on the same row, so the melee units are in reach without walking.
            var foe = Harmless(s, "Dadun", BLUE, 6, 4.5f);
            s.Wait(2);
            // First throws if the unit never hit anything in the 2 s.
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.MAGIC, hit.Type);
            Assert.Equal(Magic(160, foe), hit.Damage, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BaopochuiSplashesHalfAroundItsTarget()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Baopochui", RED, At(5, 4.5f));
            Harmless(s, "Dadun", BLUE, 5.9f, 4.5f);
            Harmless(s, "Eyu", BLUE, 6.2f, 5.2f);
            s.Wait(1.5f);
            // Hits raised in the same frame share Time.time, so grouping by time splits the hits
            // into swings. The first group is the opening swing.
            var swing = hits.Where(h => h.Source == unit).GroupBy(h => h.Time).First().ToList();
            Assert.Equal(2, swing.Count);
            Assert.NotEqual(swing[0].Target, swing[1].Target);
            Assert.All(swing, h => Assert.Equal(DAMAGETYPE.PHYSICAL, h.Type));
            // The main target is the first one reported and takes the full 220. The splashed
            // neighbour takes half the raw attack, 110, before its own DEF.
            Assert.Equal(Phys(220, swing[0].Target), swing[0].Damage, 2);
            Assert.Equal(Phys(110, swing[1].Target), swing[1].Damage, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BazhanggeShootsThenStrikesTheBlockerTwiceAndStacksAttack()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Bazhangge", RED, At(3, 4.5f));
            // Three units apart, so it starts with a ranged shot before the foe walks up and
            // blocks.
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            s.Wait(5);
            var own = hits.Where(h => h.Source == unit).ToList();
            // Matching against SourceAtk keeps each check right while the ATK stack grows between
            // hits.
            Assert.Contains(own, h => h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(h.SourceAtk, foe)) < 0.01f);
            // The double strike on the blocker is matched against twice the attack it had at that
            // moment.
            Assert.Contains(own, h => h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(2 * h.SourceAtk, foe)) < 0.01f);
            var script = unit.GetComponent<Bazhangge>();
            // One stack per own hit, capped at 15. With 20 hits the counter is 15 and ATKAD is
            // 2.25.
            Assert.Equal(Math.Min(own.Count, 15), script.talentcounter);
            Assert.Equal(0.15f * script.talentcounter, unit.enemyBUFF.ATKAD, 3);
            Assert.True(script.talenteffect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BearFightsThroughStunAndDropsItsMoneyOnDeath()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Bear", RED, At(5, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 6, 4.5f);
            s.Wait(1);
            // A 5 s stun; the hit that follows within 3 s shows the stun does not stop its
            // attacks.
            unit.GetControlled(CONTROLTYPE.XUANYUN, 5);
            float stunned = Time.time;
            s.Wait(3);
            var hit = hits.First(h => h.Source == unit && h.Time > stunned);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Phys(250, foe), hit.Damage, 2);
            // Setting HP to 0 directly skips TakeDamage, and the death is handled on the next
            // frame that Wait runs.
            unit.currentHP = 0;
            s.Wait(0.1f);
            var bear = unit.GetComponent<Bear>();
            Assert.False(bear.money.activeSelf);
            Assert.True(bear.audioSource3.isPlaying);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BingbaochongBitesAndBurstsIntoColdOnDeath()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Bingbaochong", RED, At(5, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 5.9f, 4.5f);
            s.Wait(1);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(120, foe)) < 0.01f);
            // The bite alone applies no cold.
            Assert.False(foe.ishanleng);
            unit.currentHP = 0;
            // The burst effect is lit 0.6 s after death. The burst hit, twice the bite's raw 120,
            // comes within the next 0.6 s and chills the foe.
            s.Wait(0.6f);
            Assert.True(unit.GetComponent<Bingbaochong>().bombeffect.activeSelf);
            s.Wait(0.6f);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(240, foe)) < 0.01f);
            Assert.True(foe.ishanleng);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BingfaChillsWithEveryThirdVolley()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Bingfa", RED, At(3, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 7, 4.5f);
            var script = unit.GetComponent<Bingfa>();
            bool sawCharged = false;
            // Steps one frame at a time so the frame where SP is 2 and the charge effect is lit is
            // caught. The loop stops as soon as the foe is cold, or after 8 s.
            for (float t = 0; t < 8 && !foe.ishanleng; t += 1 / 30f)
            {
                s.Wait(1 / 30f);
                sawCharged |= script.enemysp.SP == 2 && script.effect.activeSelf;
            }
            Assert.True(foe.ishanleng);
            Assert.True(sawCharged);
            var own = hits.Where(h => h.Source == unit).ToList();
            // Exactly three volleys land before the chill, all plain 150 magic, and the third one
            // resets SP to 0.
            Assert.Equal(3, own.Count);
            Assert.All(own, h => Assert.Equal(DAMAGETYPE.MAGIC, h.Type));
            Assert.All(own, h => Assert.Equal(Magic(150, foe), h.Damage, 2));
            Assert.Equal(0, script.enemysp.SP);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BingyuanlierenHoldsFireFor18SecondsEvenWhenStunnedThen()
        {
            using var s = new TestScene();
            var hits = Hits();
            var calm = s.Spawn("Bingyuanlieren", RED, At(3, 3.5f));
            var stunned = s.Spawn("Bingyuanlieren", RED, At(3, 5.5f));
            var foe = Harmless(s, "Dadun", BLUE, 7, 4.5f);
            s.Wait(0.5f);
            stunned.GetControlled(CONTROLTYPE.XUANYUN, 0.5f);
            s.Wait(1.2f);
            // For the first 1.7 s neither copy hits anything, and during that time the stunned
            // copy's BASEATDS reads 0.
            Assert.DoesNotContain(hits, h => h.Source == calm || h.Source == stunned);
            Assert.Equal(0, stunned.BASEATDS);
            s.Wait(3);
            // Three seconds later the stunned copy's BASEATDS is 4.5, and both copies have landed
            // 170 physical hits.
            Assert.Equal(4.5f, stunned.BASEATDS);
            foreach (var unit in new[] { calm, stunned })
                Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(170, foe)) < 0.01f);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ChongmuShootsAndHatchesOneBugBySkillAndFourOnDeath()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Chongmu", RED, At(2, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 5.5f, 4.5f);
            // Unity's overloaded == treats destroyed objects as null, so units that have died are
            // skipped before GetComponent is called.
            int Bugs() => EnemyManager.Instance.RedEnemies.Count(g => g != null && g.GetComponent<Xixuechong>() != null);
            WaitUntil(s, () => Bugs() > 0, 9);
            // The skill hatches a single bug. Dying hatches four more, for 5 in all.
            Assert.Equal(1, Bugs());
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(130, foe)) < 0.01f);
            unit.currentHP = 0;
            s.Wait(0.5f);
            Assert.Equal(5, Bugs());
            Assert.True(unit.GetComponent<Chongmu>().dieeffect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ChuancishouChargesAndSpendsItsSpeedOnTheFirstHit()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Chuancishou", RED, At(1, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 12, 4.5f);
            // Waits for the first own hit. That swing yields two hits: a normal 160 strike, then
            // the charged one.
            WaitUntil(s, () => hits.Any(h => h.Source == unit), 10);
            var swing = hits.Where(h => h.Source == unit).ToList();
            Assert.Equal(2, swing.Count);
            Assert.Equal(Phys(160, foe), swing[0].Damage, 2);
            Assert.True(swing[1].SourceSpeed > unit.BASEMOVESPEED);
            // The charged hit's raw attack is its speed times 1800; a speed of 0.5 would give 900
            // before DEF. Only one decimal is compared.
            Assert.Equal(Phys(swing[1].SourceSpeed * 1800, foe), swing[1].Damage, 1);
            s.Wait(0.1f);
            // After the charge is spent, its counter and move-speed buff are back at 0.
            Assert.Equal(0, unit.GetComponent<Chuancishou>().counter);
            Assert.Equal(0, unit.enemyBUFF.MOVESPEEDAD, 3);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ChuanciyuPicksTheWeakestFoeInRange()
        {
            using var s = new TestScene();
            var hits = Hits();
            var near = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            var weak = Harmless(s, "Eyu", BLUE, 6.3f, 4.5f);
            s.Wait(0.1f);
            // Halved before the shooter exists, so its first pick already sees the weaker foe,
            // although the other foe is nearer.
            weak.currentHP = weak.BASEHP / 2;
            var unit = s.Spawn("Chuanciyu", RED, At(3, 4.5f));
            s.Wait(1);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(weak, hit.Target);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Phys(150, weak), hit.Damage, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DachouLobsStrikesAndRevivesIntoItsBlastForm()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Dachou", RED, At(3, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 6.5f, 4.5f);
            s.Wait(6);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(200, foe)) < 0.01f);
            // Besides its 200 strikes it lands a 600 hit, three times its raw attack.
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(600, foe)) < 0.01f);

            unit.currentHP = 0;
            s.Wait(0.1f);
            // Zero HP does not kill it. It comes back at full HP, invincible, untargetable,
            // unblockable, and with 200 flat DEF added.
            Assert.True(unit.alive);
            Assert.Equal(unit.BASEHP, unit.currentHP);
            Assert.True(unit.isinvincible && unit.isUntargetable && unit.isunblockable && unit.iszifu);
            Assert.Equal(200, unit.enemyBUFF.DEFADNUM);
            float revived = Time.time;
            s.Wait(2.2f);
            Assert.True(foe.isxuanyun);
            // Within 2.2 s of reviving, its blast stuns the foe and deals a raw 300.
            Assert.Contains(hits, h => h.Source == unit && h.Time > revived && Math.Abs(h.Damage - Phys(300, foe)) < 0.01f);
            s.Wait(7);
            Assert.False(unit.isUntargetable || unit.isinvincible);
            // Seven seconds later it can be targeted and damaged again, and its HP is more than
            // 300 below full.
            Assert.True(unit.currentHP < unit.BASEHP - 300);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DadunStrikes()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Dadun", RED, At(5, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            s.Wait(1.5f);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(foe, hit.Target);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Phys(180, foe), hit.Damage, 2);
            var script = unit.GetComponent<Dadun>();
            // Its audio source must hold the unit's own clip.
            Assert.Same(script.audioClip, script.audioSource.clip);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DafuLightsItsEffectsForTheHit()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Dafu", RED, At(5, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            var script = unit.GetComponent<Dafu>();
            bool lit = false;
            // The effects go dark within 0.6 s, so they are sampled at the moment of the hit
            // rather than afterwards.
            Enemy.OnTakeDamage += (t, src, type, d) => { if (src == unit) lit = script.aeffect.activeSelf && script.aeffect2.activeSelf; };
            WaitUntil(s, () => hits.Any(h => h.Source == unit), 2);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Phys(260, foe), hit.Damage, 2);
            Assert.True(lit);
            s.Wait(0.6f);
            Assert.False(script.aeffect.activeSelf || script.aeffect2.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DajianOpensWithTheFirstStrikeThenSwingsFaster()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Dajian", RED, At(5, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 6, 4.5f);
            s.Wait(3.5f);
            var own = hits.Where(h => h.Source == unit).ToList();
            Assert.True(own.Count >= 2);
            Assert.All(own, h => Assert.Equal(Phys(200, foe), h.Damage, 2));
            // One interval (1.5 s) less the first strike's 0.6 s plus the 0.4 s of attackdamagetime2, and a frame or two.
            Assert.InRange(own[1].Time - own[0].Time, 1.3f, 1.5f);
            // Only attack triggers are kept. The opening must use FirstAttack and the next swing
            // Attack.
            var triggers = unit.animator.triggers.Where(t => t == "FirstAttack" || t == "Attack").ToList();
            Assert.Equal("FirstAttack", triggers[0]);
            Assert.Equal("Attack", triggers[1]);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DiaolingShootsTwoFoesThenStickyBlastsBySkill()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Diaoling", RED, At(3, 4.5f));
            var a = Harmless(s, "Dadun", BLUE, 6.5f, 4);
            var b = Harmless(s, "Dadun", BLUE, 6.5f, 5);
            s.Wait(1.5f);
            foreach (var foe in new[] { a, b })
                Assert.Contains(hits, h => h.Source == unit && h.Target == foe && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(140, foe)) < 0.01f);
            // SP drains from 10 and the skill waits for the attack cooldown; then it refills past 12.
            var sp = unit.GetComponent<Diaoling>().enemysp;
            // Waits up to 12 s for the refilled SP, then lets the sticky shots land before the
            // shooter is killed.
            WaitUntil(s, () => sp.SP > 12, 12);
            // The shots stick, their shooter dies, and 2.5 s after landing they still blast.
            s.Wait(0.6f);
            unit.currentHP = 0;
            s.Wait(2.6f);
            // The sticky blast's raw attack is 1.6 × 140 = 224, and it must land on both foes
            // after the shooter's death.
            Assert.True(hits.Count(h => h.Source == unit && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(1.6f * 140, a)) < 0.01f) >= 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void DonglingxuewuMeltsAwayAndLeavesABlizzard()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Donglingxuewu", RED, At(5, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            s.Wait(1);
            // After 1 s its own HP is between 280 and 320 below full.
            Assert.InRange(unit.currentHP, unit.BASEHP - 320, unit.BASEHP - 280);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(180, foe)) < 0.01f);
            unit.currentHP = 0;
            s.Wait(1.6f);
            // The blizzard left after death deals a raw 450 magic.
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(450, foe)) < 0.01f);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ExingliuSlowsTheFoeItHoldsUntilItIsGone()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Exingliu", RED, At(5, 4.5f));
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            s.Wait(1.5f);
            Assert.NotNull(foe.GetComponent<ExingliuBUFF>());
            Assert.Equal(-0.8f, foe.enemyBUFF.ATKSPDAD, 3);
            // An ATKSPDAD of -0.8 turns attack speed 100 into 100 × (1 − 0.8) = 20.
            Assert.Equal(20, foe.currentATKSPD, 3);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(120, foe)) < 0.01f);
            unit.currentHP = 0;
            s.Wait(1.5f);
            // Once the holder is dead, the slow is gone and attack speed is back at 100.
            Assert.Equal(0, foe.enemyBUFF.ATKSPDAD, 3);
            Assert.Equal(100, foe.currentATKSPD, 3);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void EyuWearsDownTheDefenceItHits()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Eyu", RED, At(5, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 6, 4.5f);
            s.Wait(4);
            var own = hits.Where(h => h.Source == unit).ToList();
            Assert.True(own.Count >= 3);
            for (int k = 0; k < own.Count; k++)
                Assert.Equal(140 - (foe.BASEDEF - 10 * k), own[k].Damage, 2);
            // The DEF loss is kept as a flat buff, -10 per hit.
            Assert.Equal(-10 * own.Count, foe.enemyBUFF.DEFADNUM);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void EyushushiCastsAtRangeAndGuardsAndCleavesWhenHeld()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Eyushushi", RED, At(3, 4.5f));
            var foe = Harmless(s, "Dadun", BLUE, 6, 4.5f);
            s.Wait(6.5f);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(150, foe)) < 0.01f);
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(600, foe)) < 0.01f);
            // Once held, it gains 300 flat DEF and shows its guard effect, alongside the 600
            // physical cleave.
            Assert.Equal(300, unit.enemyBUFF.DEFADNUM);
            Assert.True(unit.GetComponent<Eyushushi>().defaddeffect.activeSelf);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void FamueyuPrefersATauntingFoe()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Famueyu", RED, At(5, 4.5f));
            Harmless(s, "Eyu", BLUE, 5.9f, 4.5f);
            var taunter = Harmless(s, "Eyu", BLUE, 5.5f, 5.5f);
            // The taunter stands farther away than the other Eyu, so only the taunt flag can make
            // it the first target.
            taunter.isTaunt = 1;
            s.Wait(1);
            var hit = hits.First(h => h.Source == unit);
            Assert.Equal(taunter, hit.Target);
            Assert.Equal(DAMAGETYPE.PHYSICAL, hit.Type);
            Assert.Equal(Phys(170, taunter), hit.Damage, 2);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void FeixueGrowsFromEachDeathOnItsOwnSide()
        {
            using var s = new TestScene();
            var hits = Hits();
            var ally = s.Spawn("Dadun", RED, At(4, 3.5f));
            s.Wait(0.1f);
            // The ally dies in Feixue's first frame.
            var unit = s.Spawn("Feixue", RED, At(5, 4.5f));
            // The ally dies before Feixue's first frame runs, so this death must be counted.
            ally.currentHP = 0;
            var foe = Harmless(s, "Eyu", BLUE, 6, 4.5f);
            s.Wait(0.1f);
            var script = unit.GetComponent<Feixue>();
            // One counted death gives ATKAD 0.1 and 5 flat attack speed.
            Assert.Equal(1, script.talentCounter);
            Assert.Equal(0.1f, unit.enemyBUFF.ATKAD, 3);
            Assert.Equal(5, unit.enemyBUFF.ATKSPDADNUM);
            Assert.True(script.oneeffect.activeSelf);
            s.Wait(1.5f);
            // 165 is the raw attack with that 10% stack applied.
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.PHYSICAL && Math.Abs(h.Damage - Phys(165, foe)) < 0.01f);
            foe.currentHP = 0;
            s.Wait(0.1f);
            // A foe's death does not add a stack; only deaths on its own side count.
            Assert.Equal(1, script.talentCounter);
            Assert.True(ally == null);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void FengkuiMarksTheStrongestFoeAndRevivesUntouchable()
        {
            using var s = new TestScene();
            var hits = Hits();
            var unit = s.Spawn("Fengkui", RED, At(3, 4.5f));
            var strong = s.Spawn("Dadun", BLUE, At(9, 4));
            var weak = s.Spawn("Eyu", BLUE, At(9, 5));
            // Strength is ranked by these base ATK values, set after spawning: 10 beats 5.
            strong.BASEATK = 10;
            weak.BASEATK = 5;
            WaitUntil(s, () => strong.GetComponent<FengkuiBUFF>() != null, 10);
            s.Wait(0.1f);
            Assert.NotNull(strong.GetComponent<FengkuiBUFF>());
            Assert.Null(weak.GetComponent<FengkuiBUFF>());
            // Under the mark, the strong foe's ATK of 10 reads 5.
            Assert.Equal(5, strong.currentATK, 3);
            Assert.Contains(strong.transform.Cast<Transform>(), c => c.name.StartsWith("aa_mark"));
            // Each magic hit is checked against the MR of whichever foe it struck.
            Assert.Contains(hits, h => h.Source == unit && h.Type == DAMAGETYPE.MAGIC && Math.Abs(h.Damage - Magic(180, h.Target)) < 0.01f);

            unit.currentHP = 0;
            // Three seconds after reaching 0 HP it is alive and untouchable, with its HP bar
            // between 30% and 70%.
            s.Wait(3);
            Assert.True(unit.alive && unit.isinvincible && unit.isUntargetable && unit.isunblockable);
            Assert.InRange(unit.HPbar.redfirst.fillAmount, 0.3f, 0.7f);
            s.Wait(3.2f);
            // By 6.2 s after death, all three protections have ended.
            Assert.False(unit.isinvincible || unit.isUntargetable || unit.isunblockable);
            Assert.Empty(s.Errors);
        }
    }
}
