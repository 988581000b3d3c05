/*
 * Runs each unit type against Foe dummies and checks a damage log. Run subscribes a recorder to
 * the static Enemy.OnTakeDamage event for the length of one test, and Dealt filters that log by
 * source, target and type. Foe builds a dummy with 0 DEF and MR and an attack of 1, so expected
 * damage is a plain multiple of the unit's BASEATK. Each test waits set spans of scene time and
 * then checks hits, buff values and unit flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Units Shadao to Wangqiushushi: each spawned against a still foe with no DEF and MR, so damage shows raw.</summary>
    public class UnitsAdTests
    {
        /// <summary>
        /// Every damage event of the current test in arrival order; Dealt keeps that order, so
        /// index 0 is the first hit.
        /// </summary>
        readonly List<(Enemy target, Enemy source, DAMAGETYPE type, float damage)> hits = new List<(Enemy, Enemy, DAMAGETYPE, float)>();

        /// <summary>
        /// Matches the event's signature so it can be added and removed as a handler.
        /// </summary>
        void Record(Enemy target, Enemy source, DAMAGETYPE type, float damage) => hits.Add((target, source, type, damage));

        /// <summary>Damage the source dealt to the target; a null source gives the sourceless damage (blasts, damage over time).</summary>
        List<float> Dealt(Enemy source, Enemy target, DAMAGETYPE type) =>
            hits.Where(h => h.source == source && h.target == target && h.type == type).Select(h => h.damage).ToList();

        /// <summary>
        /// Spawns a Shitouren and overwrites its stats after spawning: 100000 HP so it lasts, 0 DEF
        /// and MR so hits arrive unchanged, attack defaulting to 1, and move speed 0.01 so it stays
        /// near its point.
        /// </summary>
        static Enemy Foe(TestScene s, FACTION faction, float x, float z = 4.5f, float atk = 1)
        {
            var e = s.Spawn("Shitouren", faction, new Vector3(x, 0.1f, z));
            e.BASEHP = 100000; e.BASEDEF = 0; e.BASEMR = 0; e.BASEATK = atk; e.BASEMOVESPEED = 0.01f;
            return e;
        }

        void Run(Action<TestScene> body)
        {
            using var s = new TestScene();
            // Subscribed per test and removed in finally even when an assertion throws, so no test
            // records into another's list; the scene is disposed after that, when the method
            // returns.
            Enemy.OnTakeDamage += Record;
            // The error check runs only after the body, so a test that fails its own assertions
            // reports that failure instead.
            try { body(s); Assert.Empty(s.Errors); }
            finally { Enemy.OnTakeDamage -= Record; }
        }

        [Fact]
        public void ShadaoStartsHiddenAndItsFirstHitIsDoubled() => Run(s =>
        {
            var u = s.Spawn("Shadao", FACTION.RED, new Vector3(5, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.5f);
            s.Wait(0.1f);
            // Hidden at 0.1 s.
            Assert.True(u.isYinni);
            s.Wait(4);
            var d = Dealt(u, foe, DAMAGETYPE.PHYSICAL);
            Assert.True(d.Count >= 2);
            // The first hit from hiding is 2 × BASEATK, the next plain BASEATK, and by then the
            // hidden flag is gone.
            Assert.Equal(2 * u.BASEATK, d[0], 1);
            Assert.Equal(u.BASEATK, d[1], 1);
            Assert.False(u.isYinni);
        });

        [Fact]
        public void ShanbiDodgesPhysicalHitsForTenSecondsAtHalfHP() => Run(s =>
        {
            var u = s.Spawn("Shanbi", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f, atk: 500);
            s.Wait(0.1f);
            // Setting HP straight to 40% starts the dodge; the 500-attack foe then lands no
            // recorded physical hit for 9.5 s, while Shanbi's own hit still lands.
            u.currentHP = u.BASEHP * 0.4f;
            s.Wait(9.5f);
            Assert.Empty(Dealt(foe, u, DAMAGETYPE.PHYSICAL));
            Assert.Equal(u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL)[0], 1);
            // By 13.6 s the dodge has ended and the foe's hits are recorded again.
            s.Wait(4);
            Assert.NotEmpty(Dealt(foe, u, DAMAGETYPE.PHYSICAL));
        });

        [Fact]
        public void ShanxueguiCutsDefenceBy100PerHit() => Run(s =>
        {
            var u = s.Spawn("Shanxuegui", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            s.Wait(3.5f);
            var d = Dealt(u, foe, DAMAGETYPE.PHYSICAL);
            Assert.True(d.Count >= 2);
            // With 0 DEF each hit stays at BASEATK, and DEFADNUM drops 100 per hit: two hits give
            // −200.
            Assert.All(d, x => Assert.Equal(u.BASEATK, x, 1));
            Assert.Equal(-100f * d.Count, foe.GetComponent<EnemyBUFF>().DEFADNUM);
        });

        [Fact]
        public void ShitourenHitsForItsAttack() => Run(s =>
        {
            var u = s.Spawn("Shitouren", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            s.Wait(2);
            // Single: exactly one hit in the first 2 s.
            Assert.Equal(u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Single(), 1);
        });

        [Fact]
        public void ShuidunrenzheSkillHitsAroundItWhileItsSoundPlays() => Run(s =>
        {
            var u = s.Spawn("Shuidunrenzhe", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            var ninja = u.GetComponent<Shuidunrenzhe>();
            s.Wait(0.1f);
            // Emptying SP at 0.1 s brings on the skill; at 2.6 s the unit is in it, with
            // audioSource3 playing, the effect shown and SP at or below 0.
            u.GetComponent<EnemySP>().SP = 0;
            s.Wait(2.5f);
            Assert.True(ninja.isinskill);
            Assert.True(ninja.audioSource3.isPlaying);
            Assert.True(ninja.skilleffect.activeSelf);
            Assert.True(ninja.enemysp.SP <= 0);
            // Five seconds later the skill is over, SP has refilled past 55, and one of the hits
            // is 1.2 × BASEATK.
            s.Wait(5);
            Assert.False(ninja.isinskill);
            Assert.True(ninja.enemysp.SP > 55);
            Assert.Contains(Dealt(u, foe, DAMAGETYPE.PHYSICAL), x => Math.Abs(x - 1.2f * u.BASEATK) < 0.1f);
        });

        [Fact]
        public void ShuishouStunsWithItsFourthHit() => Run(s =>
        {
            var u = s.Spawn("Shuishou", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            s.Wait(4.2f);
            // Three hits by 4.2 s with no stun, and the effect is shown ahead of the fourth.
            Assert.Equal(3, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Count);
            Assert.False(foe.isxuanyun);
            Assert.True(u.GetComponent<Shuishou>().effect.activeSelf);
            s.Wait(1.5f);
            // The fourth hit, still BASEATK, stuns the foe and empties SP.
            Assert.Equal(4, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Count);
            Assert.All(Dealt(u, foe, DAMAGETYPE.PHYSICAL), x => Assert.Equal(u.BASEATK, x, 1));
            Assert.True(foe.isxuanyun);
            Assert.Equal(0, u.GetComponent<EnemySP>().SP);
        });

        [Fact]
        public void SuanyechongSpitCutsDefenceBy15() => Run(s =>
        {
            var u = s.Spawn("Suanyechong", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7);
            s.Wait(2.5f);
            var d = Dealt(u, foe, DAMAGETYPE.PHYSICAL);
            // One spit of BASEATK in 2.5 s leaves DEFADNUM at −15.
            Assert.Equal(u.BASEATK, d.Single(), 1);
            Assert.Equal(-15f, foe.GetComponent<EnemyBUFF>().DEFADNUM);
        });

        [Fact]
        public void SuiguShellsBreakArmourAndItsTalentRaisesAttack() => Run(s =>
        {
            var u = s.Spawn("Suigu", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7);
            s.Wait(2);
            // The shell deals 0.26 × BASEATK and marks the foe with a DEFAD of −0.5.
            Assert.Equal(0.26f * u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Single(), 1);
            Assert.NotNull(foe.GetComponent<SuiguBuff>());
            Assert.Equal(-0.5f, foe.GetComponent<EnemyBUFF>().DEFAD);
            // An undead foe sheds the shell's mark and its defence comes back.
            foe.isUndead = true;
            s.Wait(0.1f);
            Assert.Null(foe.GetComponent<SuiguBuff>());
            Assert.Equal(0f, foe.GetComponent<EnemyBUFF>().DEFAD);
            // At 40% HP the talent sets ATKAD to 0.5 and shows its effect; a new foe 0.6 away then
            // takes a 1.5 × BASEATK hit.
            u.currentHP = u.BASEHP * 0.4f;
            s.Wait(0.1f);
            Assert.Equal(0.5f, u.GetComponent<EnemyBUFF>().ATKAD);
            Assert.True(u.GetComponent<Suigu>().effect.activeSelf);
            var close = Foe(s, FACTION.BLUE, 4.6f);
            s.Wait(2.5f);
            Assert.Contains(Dealt(u, close, DAMAGETYPE.PHYSICAL), x => Math.Abs(x - 1.5f * u.BASEATK) < 0.1f);
        });

        [Fact]
        public void SuliaoStartsArmouredAndShootsForItsAttack() => Run(s =>
        {
            var u = s.Spawn("Suliao", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7.5f);
            s.Wait(2);
            var buff = u.GetComponent<EnemyBUFF>();
            // After 2 s the armour stands at DEF +3000 and MR +95 with the effect shown, and one
            // BASEATK shot has landed.
            Assert.Equal(3000f, buff.DEFADNUM);
            Assert.Equal(95f, buff.MRADNUM);
            Assert.True(u.GetComponent<Suliao>().effect.activeSelf);
            Assert.Equal(u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Single(), 1);
        });

        [Fact]
        public void SuzhuLoses300HPASecondAndHits() => Run(s =>
        {
            var u = s.Spawn("Suzhu", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            s.Wait(2);
            // Two seconds at 300 a second: HP is BASEHP − 600, compared to whole units.
            Assert.Equal(u.BASEHP - 600, u.currentHP, 0);
            Assert.Equal(u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL).Single(), 1);
        });

        [Fact]
        public void TaShellsTwoFoesWithMagic() => Run(s =>
        {
            var u = s.Spawn("Ta", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            // Two foes at the same x, one on each side of the line z 4.5, each take one magic hit
            // of BASEATK.
            var a = Foe(s, FACTION.BLUE, 7, 3);
            var b = Foe(s, FACTION.BLUE, 7, 6);
            s.Wait(2);
            Assert.Equal(u.BASEATK, Dealt(u, a, DAMAGETYPE.MAGIC).Single(), 1);
            Assert.Equal(u.BASEATK, Dealt(u, b, DAMAGETYPE.MAGIC).Single(), 1);
        });

        [Fact]
        public void TalulaShootsCutsBurnsAndHardensAtHalfHP() => Run(s =>
        {
            var u = s.Spawn("Talula", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7);
            // In 12 s both 0.4 × BASEATK and BASEATK magic hits occur, the foe carries a Talulahuo
            // component, and sourceless real damage of 50 or more appears.
            s.Wait(12);
            var magic = Dealt(u, foe, DAMAGETYPE.MAGIC);
            Assert.Contains(magic, x => Math.Abs(x - 0.4f * u.BASEATK) < 0.1f);
            Assert.Contains(magic, x => Math.Abs(x - u.BASEATK) < 0.1f);
            Assert.NotNull(foe.GetComponent<Talulahuo>());
            Assert.Contains(Dealt(null, foe, DAMAGETYPE.REAL), x => x >= 50);
            // At 40% HP DEFAD becomes 1 and firesp.MaxSP 7; a foe 0.6 away then takes a real hit
            // equal to BASEATK.
            u.currentHP = u.BASEHP * 0.4f;
            s.Wait(0.1f);
            Assert.Equal(1f, u.GetComponent<EnemyBUFF>().DEFAD);
            Assert.Equal(7f, u.GetComponent<Talula>().firesp.MaxSP);
            var close = Foe(s, FACTION.BLUE, 4.6f);
            s.Wait(3.5f);
            Assert.Contains(Dealt(u, close, DAMAGETYPE.REAL), x => Math.Abs(x - u.BASEATK) < 0.1f);
        });

        [Fact]
        public void TangguocheBlowsItselfUp() => Run(s =>
        {
            var u = s.Spawn("Tangguoche", FACTION.RED, new Vector3(6, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 6.7f);
            s.Wait(1);
            // Within 1 s the cart is dead, having dealt one sourceless 550 magic hit and cut the
            // foe's fire HP by 350.
            Assert.False(u.alive);
            Assert.Equal(550f, Dealt(null, foe, DAMAGETYPE.MAGIC).Single(), 1);
            Assert.Equal(foe.BASEELEMENTHP - 350, foe.currentFireHP, 1);
        });

        [Fact]
        public void TianpinshangShootsAndSummonsACandyCart() => Run(s =>
        {
            var u = s.Spawn("Tianpinshang", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7.5f);
            s.Wait(8);
            Assert.Equal(u.BASEATK, Dealt(u, foe, DAMAGETYPE.PHYSICAL)[0], 1);
            // Single throws unless exactly one RED unit has a Tangguoche component.
            var cart = EnemyManager.Instance.RedEnemies.Single(g => g.GetComponent<Tangguoche>() != null);
            Assert.Equal(FACTION.RED, cart.GetComponent<Enemy>().faction);
            Assert.Equal(2, u.GetComponent<Tianpinshang>().enemydanyao.SP);
            s.Wait(2.5f);
            // The cart's blast is exactly one sourceless 550 magic hit within the next 2.5 s.
            Assert.Equal(550f, Dealt(null, foe, DAMAGETYPE.MAGIC).Single(), 1);
        });

        [Fact]
        public void VvanShootsAndItsChargedBlastHits() => Run(s =>
        {
            var u = s.Spawn("vvan", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7.5f);
            s.Wait(0.1f);
            // With SP emptied, the next 9.5 s hold both a charged blast of 2.5 × BASEATK and a
            // normal BASEATK shot.
            u.GetComponent<EnemySP>().SP = 0;
            s.Wait(9.5f);
            var magic = Dealt(u, foe, DAMAGETYPE.MAGIC);
            Assert.Contains(magic, x => Math.Abs(x - 2.5f * u.BASEATK) < 0.1f);
            Assert.Contains(magic, x => Math.Abs(x - u.BASEATK) < 0.1f);
        });

        [Fact]
        public void WangChannelsAndItsDarkBlastSkipsHiddenUnitsOnEitherSide() => Run(s =>
        {
            // Wang is BLUE here, so its targets are the RED dummies: one visible and one hidden
            // 0.6 off in z.
            var u = s.Spawn("Wang", FACTION.BLUE, new Vector3(9, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.RED, 6);
            var hidden = Foe(s, FACTION.RED, 6, 5.1f);
            hidden.isYinni = true;
            s.Wait(0.1f);
            u.GetComponent<EnemySP>().SP = 0;
            s.Wait(11.5f);
            // Exactly eight channel ticks of 0.4 × BASEATK reach the visible foe.
            Assert.Equal(8, Dealt(u, foe, DAMAGETYPE.MAGIC).Count(x => Math.Abs(x - 0.4f * u.BASEATK) < 0.1f));
            // Its dark HP falls by at least 2.2 × BASEATK, with 0.1 allowed, while the hidden
            // unit's dark HP stays at its base.
            Assert.True(foe.currentDarkHP <= foe.BASEELEMENTHP - 2.2f * u.BASEATK + 0.1f);
            Assert.Equal(hidden.BASEELEMENTHP, hidden.currentDarkHP);
        });

        [Fact]
        public void WangqiushushiPoisonsWithStacks() => Run(s =>
        {
            var u = s.Spawn("Wangqiushushi", FACTION.RED, new Vector3(4, 0.1f, 4.5f));
            var foe = Foe(s, FACTION.BLUE, 7.5f);
            s.Wait(3);
            var magic = Dealt(u, foe, DAMAGETYPE.MAGIC);
            // The first shot is BASEATK magic; each stack is a WangqiushushiBUFF component holding
            // atk equal to BASEATK and an effect reference, and the stacks tick as sourceless
            // magic of 0.5 × BASEATK.
            Assert.Equal(u.BASEATK, magic[0], 1);
            var stacks = foe.GetComponents<WangqiushushiBUFF>();
            Assert.NotEmpty(stacks);
            Assert.Equal(u.BASEATK, stacks[0].atk, 1);
            Assert.NotNull(stacks[0].dueffect);
            Assert.Contains(Dealt(null, foe, DAMAGETYPE.MAGIC), x => Math.Abs(x - 0.5f * u.BASEATK) < 0.1f);
        });
    }
}
