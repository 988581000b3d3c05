using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>What every unit carries, the blind box Manghe, and the effect helpers on their prefabs.</summary>
    public class UnitPartsTests
    {
        static bool[] Shown(Element bar) => new[] { bar.Water.activeSelf, bar.Fire.activeSelf, bar.Dark.activeSelf, bar.San.activeSelf };

        [Fact]
        public void EveryUnitCarriesItsBarsMarkersBuffsAndControls()
        {
            using var s = new TestScene();
            var red = s.Spawn("Dadun", FACTION.RED, new Vector3(0.5f, 0.1f, 0.5f));
            var blue = s.Spawn("Dadun", FACTION.BLUE, new Vector3(12.5f, 0.1f, 8.5f));
            s.Wait(0.1f);

            // HP bar: hidden at full HP, then its own side's bar; the second layer follows the first.
            var rb = red.HPbar; var bb = blue.HPbar;
            Assert.False(rb.RedBar.activeSelf || rb.BlueBar.activeSelf || bb.RedBar.activeSelf || bb.BlueBar.activeSelf);
            red.TakeDamage(null, 600, DAMAGETYPE.REAL);
            blue.TakeDamage(null, 1200, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.True(rb.RedBar.activeSelf && !rb.BlueBar.activeSelf && bb.BlueBar.activeSelf && !bb.RedBar.activeSelf);
            Assert.Equal(0.75f, rb.redfirst.fillAmount, 3);
            Assert.Equal(0.5f, bb.bluefirst.fillAmount, 3);
            Assert.InRange(rb.redsecond.fillAmount, 0.76f, 0.99f);
            s.Wait(1.5f);
            Assert.Equal(0.75f, rb.redsecond.fillAmount, 2);
            Assert.Equal(0.5f, bb.bluesecond.fillAmount, 2);
            red.TakeDamage(null, 99999, DAMAGETYPE.REAL); // the rest happens on the blue side only, with no fight

            // Stun: flag, marker and a paused animator; RemoveControl clears them.
            var anim = blue.animator;
            blue.GetControlled(CONTROLTYPE.XUANYUN, 2);
            s.Wait(0.1f);
            Assert.True(blue.isxuanyun && blue.stun.activeSelf);
            Assert.Equal(0f, anim.speed);
            anim.triggers.Clear();
            blue.RemoveControl(CONTROLTYPE.XUANYUN);
            s.Wait(0.1f);
            Assert.False(blue.isxuanyun || blue.stun.activeSelf);
            Assert.Equal(1f, anim.speed);
            Assert.Contains("Xuanyun", anim.triggers);

            // Shake (ZHANLI) shows its marker for its time.
            blue.GetControlled(CONTROLTYPE.ZHANLI, 1);
            s.Wait(0.1f);
            Assert.True(blue.iszhanli && blue.zhanli.activeSelf);
            s.Wait(1f);
            Assert.False(blue.iszhanli || blue.zhanli.activeSelf);

            // Cold slows the attack (speed 70); cold on a cold unit freezes it (paused, MR -15);
            // the freeze goes when the cold ends.
            float ati = blue.currentATI;
            blue.GetControlled(CONTROLTYPE.HANLENG, 2);
            s.Wait(0.1f);
            Assert.True(blue.ishanleng && blue.hanleng.activeSelf && !blue.dongjie.activeSelf);
            Assert.Equal(ati * 100 / 70, blue.currentATI, 3);
            blue.GetControlled(CONTROLTYPE.HANLENG, 2);
            s.Wait(0.1f);
            Assert.True(blue.isdongjie && blue.dongjie.activeSelf && blue.hanleng.activeSelf);
            Assert.Equal(0f, anim.speed);
            Assert.Equal(0f, blue.currentMR); // 10 - 15, floored
            s.Wait(1.9f);
            Assert.False(blue.ishanleng || blue.isdongjie || blue.hanleng.activeSelf || blue.dongjie.activeSelf);
            Assert.Equal(1f, anim.speed);
            Assert.Equal(10f, blue.currentMR);

            // Paralysis: one child of the marker per stack; a spent charge shakes the sprite for 0.5 s.
            foreach (int n in new[] { 1, 2, 3 })
            {
                blue.mabitimes = n;
                s.Wait(0.05f);
                Assert.True(blue.mabi.activeSelf);
                Assert.Equal(new[] { 1, 2, 3 }.Select(i => i == n), Enumerable.Range(0, 3).Select(i => blue.mabi.transform.GetChild(i).gameObject.activeSelf));
            }
            blue.TriggerShockEffect();
            s.Wait(0.2f);
            Assert.True(blue.spine.transform.localPosition.magnitude > 0.01f);
            s.Wait(0.5f);
            Assert.True(blue.spine.transform.localPosition.magnitude < 1e-4f);
            Assert.Equal(1f, anim.speed);
            // A shake that ends during a stun leaves the animator paused.
            blue.GetControlled(CONTROLTYPE.XUANYUN, 2);
            blue.TriggerShockEffect();
            anim.triggers.Clear();
            s.Wait(0.7f);
            Assert.Equal(0f, anim.speed);
            Assert.DoesNotContain("Xuanyun", anim.triggers);
            blue.RemoveControl(CONTROLTYPE.XUANYUN);
            blue.mabitimes = 0;
            s.Wait(0.05f);
            Assert.False(blue.mabi.activeSelf);

            // Timed buffs stack and each expires on its own; the DEF/ATK markers show while a stat is lowered.
            var buff = blue.enemyBUFF;
            buff.AddBUFF(-0.5f, 2, BUFFTYPE.DEFAD);
            buff.AddBUFF(-0.2f, 1, BUFFTYPE.ATKAD);
            buff.AddBUFF(-0.2f, 3, BUFFTYPE.ATKAD);
            s.Wait(0.1f);
            Assert.Equal(60f, blue.currentDEF, 3);
            Assert.Equal(108f, blue.currentATK, 3);
            Assert.True(blue.defdec.activeSelf && blue.atkdec.activeSelf);
            var defMarker = blue.defdec;
            s.Wait(1f);
            Assert.Equal(144f, blue.currentATK, 3);
            s.Wait(1f);
            Assert.Equal(120f, blue.currentDEF, 3);
            Assert.False(blue.defdec.activeSelf);
            s.Wait(1f);
            Assert.Equal(0f, buff.DEFAD, 5);
            Assert.Equal(0f, buff.ATKAD, 5);
            Assert.Equal(180f, blue.currentATK, 3);
            Assert.False(blue.atkdec.activeSelf);
            buff.AddBUFF(-50, 1, BUFFTYPE.DEFADNUM);
            s.Wait(0.1f);
            Assert.True(blue.defdec.activeSelf && blue.defdec == defMarker); // made once, then shown again

            // Element bar: none before element damage, then the lowest gauge (fire 1500 under water 1800;
            // the bar picks only gauges under 2000).
            var boss = s.Spawn("Shitouren_Boss", FACTION.BLUE, new Vector3(12.5f, 0.1f, 0.5f));
            s.Wait(0.1f);
            Assert.Null(boss.element);
            boss.ElementDamage(1200, ELEMENTTYPE.WATER);
            boss.ElementDamage(1500, ELEMENTTYPE.FIRE);
            s.Wait(0.1f);
            var bar = boss.element.GetComponent<Element>();
            Assert.Equal(boss.transform, bar.transform.parent);
            Assert.Equal(2, bar.active);
            Assert.Equal(new[] { false, true, false, false }, Shown(bar));
            Assert.True(bar.tiao.enabled && !bar.recover.enabled);
            Assert.Equal(0.5f, bar.tiao.fillAmount, 3);

            // Fire burst: 7000 element damage, MR -20 and the burn effect for 10 s; the bar recovers and the gauges hold.
            float hp = boss.currentHP;
            boss.ElementDamage(1500, ELEMENTTYPE.FIRE);
            Assert.Equal(hp - 7000, boss.currentHP, 1);
            s.Wait(0.1f);
            Assert.Equal(10f, boss.currentMR, 3);
            Assert.True(boss.zhuoran != null && boss.zhuoran.transform.parent == boss.transform);
            Assert.True(bar.isrecover && bar.recover.enabled && !bar.tiao.enabled);
            Assert.Equal(new[] { false, true, false, false }, Shown(bar));
            boss.ElementDamage(3000, ELEMENTTYPE.WATER);
            Assert.Equal(1800f, boss.currentWaterHP);
            s.Wait(5f);
            Assert.InRange(bar.recover.fillAmount, 0.45f, 0.6f);
            s.Wait(5.1f);
            Assert.False(boss.isElementinvincible);
            Assert.Equal(30f, boss.currentMR, 3);
            Assert.Equal(0, bar.active);
            Assert.False(bar.tiao.enabled || bar.recover.enabled || Shown(bar).Any(x => x));

            // SAN burst: 6000 element damage and three paralysis stacks.
            hp = boss.currentHP;
            boss.ElementDamage(3000, ELEMENTTYPE.SAN);
            Assert.Equal(hp - 6000, boss.currentHP, 1);
            Assert.Equal(3, boss.mabitimes);
            s.Wait(0.1f);
            Assert.Equal(new[] { false, false, false, true }, Shown(bar));
            s.Wait(10.2f);

            // Water burst: 4500 physical against DEF, then DEF -100 for good.
            hp = boss.currentHP;
            boss.ElementDamage(3000, ELEMENTTYPE.WATER);
            Assert.Equal(hp - (4500 - 300), boss.currentHP, 1);
            s.Wait(0.1f);
            Assert.Equal(new[] { true, false, false, false }, Shown(bar));
            Assert.Equal(200f, boss.currentDEF, 3);
            Assert.True(boss.defdec.activeSelf);
            s.Wait(10.2f);

            // Dark burst: the net, 800 element damage a second and ATK down by up to half, for 15 s.
            boss.currentHP = boss.BASEHP; // healed, so the 15 ticks cannot kill it
            boss.ElementDamage(3000, ELEMENTTYPE.DARK);
            s.Wait(0.1f);
            Assert.True(boss.diaowang != null && boss.diaowang.transform.parent == boss.transform);
            Assert.Equal(new[] { false, false, true, false }, Shown(bar));
            Assert.Equal(boss.BASEHP - 800, boss.currentHP, 1);
            Assert.InRange(boss.currentATK, 300f, 305f);
            Assert.True(boss.atkdec.activeSelf);
            s.Wait(1f);
            Assert.Equal(boss.BASEHP - 1600, boss.currentHP, 1);
            s.Wait(14.1f);
            Assert.True(boss.diaowang == null);
            Assert.Equal(600f, boss.currentATK, 0);
            Assert.False(boss.atkdec.activeSelf);
            Assert.Equal(boss.BASEELEMENTHP, boss.currentDarkHP);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ShorterControlsDoNotCutLongerOnes()
        {
            using var s = new TestScene();
            var u = s.Spawn("Dadun", FACTION.BLUE, new Vector3(12.5f, 0.1f, 8.5f));
            s.Wait(0.1f);
            // A 1 s stun during a 3 s one: still stunned until 3 s.
            u.GetControlled(CONTROLTYPE.XUANYUN, 3);
            s.Wait(0.5f);
            u.GetControlled(CONTROLTYPE.XUANYUN, 1);
            s.Wait(1.5f);
            Assert.True(u.isxuanyun);
            s.Wait(1.1f);
            Assert.False(u.isxuanyun);
            // A longer stun replaces a shorter one: the first one's end no longer frees the unit.
            u.GetControlled(CONTROLTYPE.XUANYUN, 1);
            s.Wait(0.5f);
            u.GetControlled(CONTROLTYPE.XUANYUN, 3);
            s.Wait(2.8f);
            Assert.True(u.isxuanyun);
            s.Wait(0.3f);
            Assert.False(u.isxuanyun);
            // The same for the shake.
            u.GetControlled(CONTROLTYPE.ZHANLI, 3);
            s.Wait(0.5f);
            u.GetControlled(CONTROLTYPE.ZHANLI, 1);
            s.Wait(1.5f);
            Assert.True(u.iszhanli);
            s.Wait(1.1f);
            Assert.False(u.iszhanli);
            // A short cold on a frozen unit keeps the longer cold, and the freeze with it.
            u.GetControlled(CONTROLTYPE.HANLENG, 3);
            u.GetControlled(CONTROLTYPE.HANLENG, 3);
            s.Wait(0.5f);
            u.GetControlled(CONTROLTYPE.HANLENG, 1);
            s.Wait(1.5f);
            Assert.True(u.ishanleng && u.isdongjie);
            s.Wait(1.1f);
            Assert.False(u.ishanleng || u.isdongjie);
            // A resistant unit holds a control for half its time.
            u.isDikang = true;
            u.GetControlled(CONTROLTYPE.XUANYUN, 2);
            s.Wait(0.9f);
            Assert.True(u.isxuanyun);
            s.Wait(0.2f);
            Assert.False(u.isxuanyun);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void BlindBoxFightsAndReleasesUnitsOfItsSideWhenItDies()
        {
            using var s = new TestScene();
            var em = EnemyManager.Instance;
            var ui = UIManager.Instance;
            Assert.Contains(em.enemyNumbers, n => n.enemy.name == "Manghe");
            var lists = s.Game.Prefabs.ByName["Manghe"].GetComponent<Manghe>();
            var pool = new[] { lists.Normals, lists.Elite, lists.Boss, lists.StrongBoss, lists.BigBoss };
            Assert.All(pool, l => Assert.NotEmpty(l));
            var names = pool.SelectMany(l => l).Append(lists.taowa).Select(p => p.name + "(Clone)").ToList();

            // It fights as a melee unit: 120 ATK against the foe's 30 DEF.
            var box = s.Spawn("Manghe", FACTION.BLUE, new Vector3(6.5f, 0.1f, 4.5f));
            var foe = s.Spawn("Aicunzhe", FACTION.RED, new Vector3(5.8f, 0.1f, 4.5f));
            em.isFighting = true;
            s.Wait(0.1f);
            for (int i = 0; i < 90 && foe.currentHP == foe.BASEHP; i++) s.Wait(1 / 30f);
            Assert.Equal(foe.BASEHP - 90, foe.currentHP);

            // The last of its side dies: no win is declared while it releases three units of its side.
            var at = box.transform.position;
            box.TakeDamage(null, 99999, DAMAGETYPE.REAL);
            s.Wait(0.1f);
            Assert.False(box.alive);
            Assert.Empty(em.BlueEnemies);
            s.Wait(0.2f);
            Assert.True(em.isFighting);
            Assert.Equal(3, em.BlueEnemies.Count);
            var units = em.BlueEnemies.Select(g => g.GetComponent<Enemy>()).ToList();
            Assert.All(units, u => Assert.Contains(u.name, names));
            Assert.All(units, u => Assert.True(u.faction == FACTION.BLUE && u.alive && Vector3.Distance(u.transform.position, at) < 1f));
            Assert.All(units, u => Assert.Same(em.RedEnemies, u.GetComponent<EnemyMove>().target));
            // Their icons show on the blue side.
            var icons = ui.landanwei.GetComponentsInChildren<MangheUnit>().ToList(); // active ones: the template stays hidden
            Assert.Equal(units.Select(u => u.Icon.name).OrderBy(n => n), icons.Select(i => i.image.sprite.name).OrderBy(n => n));
            Assert.Single(ui.hongdanwei.GetComponentsInChildren<MangheUnit>(true));

            // They join the fight; the box's body goes.
            float hp = foe.currentHP;
            s.Wait(3f);
            Assert.True(foe.currentHP < hp);
            Assert.True(box == null);
            em.isFighting = false;

            // The icons leave after their 13 s, 2 s after the "Destroy" trigger.
            s.Wait(9.6f);
            Assert.Equal(3, ui.landanwei.GetComponentsInChildren<MangheUnit>().Length);
            s.Wait(0.5f);
            Assert.All(icons, i => Assert.Contains("Destroy", i.GetComponent<Animator>().triggers));
            s.Wait(2.2f);
            Assert.Empty(ui.landanwei.GetComponentsInChildren<MangheUnit>());

            // The box inside the box is a blind box too; a red one's units and icons go to the red side.
            int reds = em.RedEnemies.Count;
            var small = s.Spawn("Manghe_taowa", FACTION.RED, new Vector3(1f, 0.1f, 8f));
            s.Wait(0.1f);
            small.TakeDamage(null, 99999, DAMAGETYPE.REAL);
            s.Wait(0.4f);
            Assert.Equal(reds + 2, em.RedEnemies.Count);
            Assert.Equal(2, ui.hongdanwei.GetComponentsInChildren<MangheUnit>().Length);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void EffectHelpersRemoveHideTurnAndDissolveTheirEffects()
        {
            using var s = new TestScene();
            var dafu = s.Spawn("Dafu", FACTION.RED, new Vector3(5.8f, 0.1f, 4.5f));
            var foe = s.Spawn("Suzhu", FACTION.BLUE, new Vector3(6.8f, 0.1f, 4.5f));
            var swing = dafu.GetComponent<Dafu>().aeffect;
            for (int i = 0; i < 90 && !swing.activeSelf; i++) s.Wait(1 / 30f);
            Assert.True(swing.activeSelf);

            // A stun cuts the swing and leaves its effect lit: EffectDisable hides it after its time.
            float disable = swing.GetComponent<EffectDisable>().disableTime;
            dafu.GetControlled(CONTROLTYPE.XUANYUN, 10);
            // Stun: the marker's texture turns 5 degrees a frame while it shows.
            s.Wait(0.1f);
            Assert.True(dafu.stun.activeSelf);
            var texture = dafu.stun.GetComponent<Stun>().stunTexture.transform;
            Assert.Equal(dafu.stun.transform, texture.parent);
            float z = texture.localEulerAngles.z;
            s.Wait(0.1f);
            Assert.Equal((z - 15 + 360) % 360, texture.localEulerAngles.z, 2);

            // Freeze markers under the spine: EffectLayer puts them on layer 12 turned with the unit's facing,
            // and EffectDirection flips the shared ice texture to the facing of the one shown last.
            float foeFacing = Mathf.Sign(foe.spine.transform.localScale.x), dafuFacing = Mathf.Sign(dafu.spine.transform.localScale.x);
            Assert.Equal((-1f, 1f), (foeFacing, dafuFacing)); // face to face
            foe.GetControlled(CONTROLTYPE.HANLENG, 5);
            foe.GetControlled(CONTROLTYPE.HANLENG, 5);
            s.Wait(0.1f);
            var ice = foe.dongjie;
            var material = ice.GetComponent<EffectDirection>().targetMaterial;
            Assert.True(ice.activeSelf && ice.transform.parent.parent == foe.spine.transform);
            Assert.Equal((12, -1f, -1f), (ice.layer, ice.transform.localScale.x, material.mainTextureScale.x));
            dafu.GetControlled(CONTROLTYPE.HANLENG, 5);
            dafu.GetControlled(CONTROLTYPE.HANLENG, 5);
            s.Wait(0.1f);
            Assert.Equal((12, 1f, 1f), (dafu.dongjie.layer, dafu.dongjie.transform.localScale.x, material.mainTextureScale.x));

            // The fire burst's effect: its particles dissolve on their own material copy, and EffectDestroy
            // removes it after its 10 s, the copy with it.
            foe.ElementDamage(foe.BASEELEMENTHP, ELEMENTTYPE.FIRE);
            var burn = foe.zhuoran;
            s.Wait(0.1f);
            var copy = burn.GetComponent<ParticleSystemRenderer>().material;
            Assert.NotSame(EnemyManager.Instance.Zhuoran.GetComponent<ParticleSystemRenderer>().material, copy);
            Assert.Equal(3f, copy.GetFloat("_EdgeIntensity"));

            s.Wait(disable - 0.7f);
            Assert.True(swing.activeSelf);
            s.Wait(0.3f);
            Assert.False(swing.activeSelf);

            s.Wait(10.1f - disable);
            Assert.True(burn != null);
            s.Wait(0.4f);
            Assert.True(burn == null && copy == null);
            Assert.Empty(s.Errors);
        }
    }
}
