/*
 * Plays the battle HUD through TestScene the way a player would: handler commands named
 * "Type.Method", slider and key commands, and timed waits. After each step the tests check the
 * singleton managers' GameObjects, Time.timeScale, the audio sources and PlayerPrefs. Each test
 * builds its own scene in a using block. Several tests reach the side selection through
 * ToSelection, which leaves the menu and waits 7 s. Most tests finish by asserting that s.Errors
 * is empty, so any error logged during the run fails them. The mode test runs five scenes in a
 * row, one per mode, and reads each round's budget back from the log.
 */
using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>The battle HUD, watching the field, volumes, modes, the specification panel and the keys, as a player drives them.</summary>
    public class HudTests
    {
        // A run from the menu up to the side selection (time stopped, panels shown).
        static void ToSelection(TestScene s)
        {
            // The two asserts after the 7 s wait are what callers depend on: isabletohide is set
            // and time is stopped, so later selection commands act on a frozen field.
            s.Do("UIManager.ZhujiemianToBattle");
            s.Wait(7);
            Assert.True(UIManager.Instance.isabletohide);
            Assert.Equal(0f, Time.timeScale);
        }

        [Fact]
        public void BattleHudSpeedsPauseAndSettings()
        {
            using var s = new TestScene();
            var hud = SettingPause.Instance;
            ToSelection(s);
            // The handlers run in the given order: the left side, then the Benjinbili10 stake,
            // then StartBattle, which needs the 3 s wait before the HUD is up.
            s.Do("UIManager.SelectLeft", "UIManager.SelectBenjinbili10", "UIManager.StartBattle");
            s.Wait(3);
            // StartBattle's wait: the HUD on at x2.
            Assert.True(UIManager.Instance.zantingjixu.activeSelf);
            // The battle starts at 2. Exactly one of the x1/x2/x3 markers is active at a time, and
            // this is checked after every speed change below.
            Assert.Equal(2f, Time.timeScale);
            Assert.True(hud.x2.activeSelf && !hud.x1.activeSelf && !hud.x3.activeSelf);

            // X1Speed sets Time.timeScale and moves the marker in the same call, with no wait in
            // between.
            s.Do("SettingPause.X1Speed");
            Assert.Equal(1f, Time.timeScale);
            Assert.True(hud.x1.activeSelf && !hud.x2.activeSelf && !hud.x3.activeSelf);
            s.Do("SettingPause.X3Speed");
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && !hud.x1.activeSelf && !hud.x2.activeSelf);

            // Pause stops time; a speed button while paused only moves the marker; Pause again resumes at x3.
            s.Do("SettingPause.Pause");
            // Pausing also hides all three speed markers and the set button, and shows pauseUI and
            // pausing.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.pauseUI.activeSelf && hud.pausing.activeSelf && !hud.set.activeSelf);
            Assert.False(hud.x1.activeSelf || hud.x2.activeSelf || hud.x3.activeSelf);
            s.Do("SettingPause.X1Speed");
            // timeScale stays at 0 here, so a speed pressed while paused does not restart time.
            Assert.Equal(0f, Time.timeScale);
            s.Do("SettingPause.Pause");
            // Resuming brings back 3, the speed that was running before the pause, not the 1
            // pressed while paused.
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && !hud.x1.activeSelf && !hud.pauseUI.activeSelf && !hud.pausing.activeSelf && hud.set.activeSelf);

            // Setting opens the panel over a stopped field, with no speed marker left; ReturnGame goes back at x3.
            s.Do("SettingPause.Setting");
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.settingUI.activeSelf);
            // Setting hides the set and pause buttons as well, so nothing on the HUD can change
            // the speed while the panel is open.
            Assert.False(hud.x1.activeSelf || hud.x2.activeSelf || hud.x3.activeSelf || hud.set.activeSelf || hud.pause.activeSelf);
            s.Do("SettingPause.ReturnGame");
            Assert.False(hud.settingUI.activeSelf);
            // ReturnGame restores the speed that was running before Setting, and its marker and
            // buttons come back with it.
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && hud.set.activeSelf && hud.pause.activeSelf);

            // Settings opened while paused: closing them shows the pause overlay again and time stays stopped.
            s.Do("SettingPause.Pause", "SettingPause.Setting");
            // Opening Setting from the paused state hides the pause overlay under the settings
            // panel.
            Assert.False(hud.pauseUI.activeSelf);
            s.Do("SettingPause.ReturnGame");
            // ReturnGame gives back the state Setting was opened from, so it stays at 0 here
            // rather than resuming.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.pauseUI.activeSelf && hud.pausing.activeSelf);
            s.Do("SettingPause.Pause");
            // The x3 speed is kept through both the pause and the settings panel.
            Assert.Equal(3f, Time.timeScale);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void WatchingTheFieldHidesAndShowsTheSelectionInTurn()
        {
            using var s = new TestScene();
            var ui = UIManager.Instance;
            s.Do("UIManager.Guanchazhankuang");
            // Before any run, Guanchazhankuang fires no trigger, so it does nothing outside the
            // selection.
            Assert.Empty(ui.selectanimator.triggers);
            ToSelection(s);
            s.Do("UIManager.ReturnSelect");
            // ReturnSelect while the selection is already shown fires nothing either.
            Assert.Empty(ui.selectanimator.triggers);
            s.Do("UIManager.Guanchazhankuang", "UIManager.Guanchazhankuang");
            // Two presses yield a single trigger: the second press finds the selection already
            // hidden and does nothing, so the button is not a plain toggle.
            Assert.Equal(new[] { "退出" }, ui.selectanimator.triggers);
            // kannuoteanimator receives other triggers too, so only these two names are compared.
            Assert.Equal(new[] { "退出" }, ui.kannuoteanimator.triggers.Where(t => t == "退出" || t == "加载"));
            Assert.False(ui.isselectshow);
            s.Do("UIManager.ReturnSelect", "UIManager.ReturnSelect");
            // As with hiding, a second ReturnSelect adds nothing, and the list grows by one "加载".
            Assert.Equal(new[] { "退出", "加载" }, ui.selectanimator.triggers);
            Assert.True(ui.isselectshow);
            // Once the bet is placed the panels stay as they are.
            s.Do("UIManager.SelectLeft", "UIManager.SelectBenjinbili10", "UIManager.StartBattle", "UIManager.Guanchazhankuang");
            // The count stays at the 2 from above after StartBattle, so Guanchazhankuang is
            // ignored once the battle is on.
            Assert.Equal(2, ui.selectanimator.triggers.Count);
            Assert.True(ui.isselectshow);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void VolumeSlidersEventSoundsAndTheSettingsPanel()
        {
            using var s = new TestScene();
            var am = AudioManager.Instance;
            // The stored music value of 0.7 is scaled by 0.4 on the source, giving 0.28, compared
            // to 4 decimals; the label shows the slider value times 100.
            Assert.Equal(0.7f * 0.4f, am.MusicAudioSource.volume, 4);
            Assert.Equal("70", am.Music.text);
            var unit = s.Spawn("Aicunzhe", FACTION.RED, new Vector3(2, 0.1f, 4.5f));
            // The 0.1 s wait lets the spawned unit register its attack AudioSource in
            // attackSounds, so the sound-effect slider reaches it below.
            s.Wait(0.1f);
            var attack = unit.GetComponent<Aicunzhe>().audioSource;
            Assert.Contains(attack, am.attackSounds);

            s.Do("slider Musicslider 0.5", "slider UIslider 0.25", "slider Soundeffectslider 0.4");
            // Each slider is scaled before it reaches its source: music 0.5 × 0.4 = 0.2, UI 0.25 ×
            // 0.6 = 0.15, and sound effects 0.4 are applied unscaled.
            Assert.Equal(0.2f, am.MusicAudioSource.volume, 4);
            Assert.Equal(0.15f, am.UIAudioSource.volume, 4);
            Assert.All(am.attackSounds, a => Assert.Equal(0.4f, a.volume, 4));
            Assert.Equal(new[] { "50", "25", "40" }, new[] { am.Music.text, am.UI.text, am.Soundeffect.text });
            // PlayerPrefs keeps the raw slider value, not the scaled volume.
            Assert.Equal(0.5f, PlayerPrefs.GetFloat("MusicVolume"));

            Assert.False(am.AudioSetting.activeSelf);
            s.Do("AudioManager.ToggleAudioSettings");
            Assert.True(am.AudioSetting.activeSelf);
            s.Do("AudioManager.ToggleAudioSettings");
            Assert.False(am.AudioSetting.activeSelf);

            foreach (var (handler, clip) in new[] { ("Win", am.win), ("Lose", am.lose), ("Round", am.round), ("Enter", am.enter), ("WinFirework", am.winfirework),
                ("MoneyExplode", am.moneyexplode), ("Fundsettlement", am.fundsettlement), ("StartSound", am.start), ("WinOrLose", am.winorlose), ("Switch", am._switch), ("ShatterRecord", am.shatterrecord) })
            {
                s.Do("AudioManager." + handler);
                // Every event handler plays its clip once on UIAudioSource at 0.25, the same as
                // the UI slider value set above. Last() checks that the latest one-shot is this
                // handler's clip.
                Assert.Equal((clip, 0.25f), am.UIAudioSource.oneShots.Last());
            }
            s.Do("AudioManager.PlayBattleMusic");
            Assert.Same(am.BattleMusic, am.MusicAudioSource.clip);
            // PlayBattleMusic swaps the clip and starts playback; PlayUIMusic swaps it back.
            Assert.True(am.MusicAudioSource.isPlaying);
            s.Do("AudioManager.PlayUIMusic");
            Assert.Same(am.UIMusic, am.MusicAudioSource.clip);

            // The next start reads the kept volumes.
            Game.Start(1);
            // The reference is read again after the restart so the asserts look at the
            // AudioManager that the new start set up.
            am = AudioManager.Instance;
            Assert.Equal(new[] { 0.5f, 0.25f, 0.4f }, new[] { am.Musicslider.value, am.UIslider.value, am.Soundeffectslider.value });
            // The restored 0.5 music value goes through the same 0.4 scaling again and gives 0.2.
            Assert.Equal(0.2f, am.MusicAudioSource.volume, 4);
            Assert.Equal("25", am.UI.text);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void SpecificationPanelAndExit()
        {
            using var s = new TestScene();
            var ui = UIManager.Instance;
            s.Do("UIManager.OpenSpecification");
            // activeInHierarchy on the shown page also proves that its parents are active, while
            // activeSelf is enough to prove the other page is off.
            Assert.True(ui.Specification.activeSelf && ui.introduction.activeInHierarchy && !ui.disclaimer.activeSelf);
            s.Do("UIManager.ShowDisclaimer");
            Assert.True(ui.disclaimer.activeInHierarchy && !ui.introduction.activeSelf);
            s.Do("UIManager.ShowIntroduction");
            Assert.True(ui.introduction.activeInHierarchy && !ui.disclaimer.activeSelf);
            s.Do("UIManager.QuitSpecification");
            Assert.False(ui.Specification.activeSelf);
            Assert.True(ui.Zhujiemian.activeSelf);
            s.Do("UIManager.ExitGame");
            // ExitGame only raises EngineLoop.QuitRequested here; the test process itself keeps
            // running.
            Assert.True(EngineLoop.QuitRequested);
            Assert.Empty(s.Errors);
        }

        /// <summary>
        /// Expects each slot to have a child named "Image"; the slot counts as shown when that
        /// child is active.
        /// </summary>
        static bool ImageShown(GameObject slot) => slot.transform.Find("Image").gameObject.activeSelf;
        /// <summary>
        /// Takes the latest log line with the budget prefix. The prefix is six characters long, so
        /// Substring(6, comma − 6) keeps the digits up to the first comma: "本局费用: 85, …" gives 85.
        /// </summary>
        static int Budget(TestScene s) { var l = s.Log.Last(x => x.StartsWith("本局费用: ")); return int.Parse(l.Substring(6, l.IndexOf(',') - 6)); }

        [Fact]
        public void ModesZeroToFourAsTheRoundReadsThem()
        {
            using (var s = new TestScene())
            {
                // 0, normal: the 3-slot UI, one type a side in round 1, the normal budget.
                var ui = UIManager.Instance; var em = EnemyManager.Instance;
                // SetShowModel runs last and overrides the difficult mode, so Model ends at 0:
                // only the last mode set counts.
                s.Do("UIManager.SetDifficultModel", "UIManager.SetShowModel");
                Assert.Equal(0, ui.Model);
                ToSelection(s);
                Assert.True(ui.Xueyuan.activeSelf && ui.selectbutton31.activeSelf && !ui.Red4Slot.activeSelf && !ui.selectbutton41.activeSelf);
                Assert.Single(em.battleenemy_red);
                // The normal mode draws a budget between 70 and 89 inclusive.
                Assert.InRange(Budget(s), 70, 89);
            }
            using (var s = new TestScene())
            {
                // 1, hide: 10 s real after the setup the selection hides itself, 2 s later the slot images 1-3.
                var ui = UIManager.Instance;
                s.Do("UIManager.SetHideModel");
                ToSelection(s);
                Assert.True(ui.isselectshow && ImageShown(ui.Red1));
                // The selection has time stopped at 0, so the hide timer has to count real time; a
                // scaled timer would never reach the 10 s.
                s.Wait(7);
                Assert.False(ui.isselectshow);
                Assert.Contains("退出", ui.selectanimator.triggers);
                Assert.True(ImageShown(ui.Red1));
                s.Wait(2);
                Assert.False(ImageShown(ui.Red1) || ImageShown(ui.Red2) || ImageShown(ui.Red3) || ImageShown(ui.Blue1) || ImageShown(ui.Blue2) || ImageShown(ui.Blue3));
                // Only the images of slots 1 to 3 are hidden, and the slot 4 images stay shown on
                // both sides.
                Assert.True(ImageShown(ui.Red4) && ImageShown(ui.Blue4));
                Assert.Empty(s.Errors);
            }
            using (var s = new TestScene())
            {
                // 2, random: one RandomCar more on each side, and the report is kept as mode "1".
                var em = EnemyManager.Instance;
                s.Do("UIManager.SetRandomModel");
                ToSelection(s);
                // Each side holds its drawn counts plus exactly one extra unit.
                Assert.Equal(em.Rednum.Sum() + 1, em.RedEnemies.Count);
                Assert.Equal(em.Bluenum.Sum() + 1, em.BlueEnemies.Count);
                string car = em.RandomCar.GetComponent<Enemy>().UnitName;
                // The extra car is the same type on both sides, with one copy in each faction.
                Assert.Contains(em.RedEnemies, u => u.GetComponent<Enemy>().UnitName == car && u.GetComponent<Enemy>().faction == FACTION.RED);
                Assert.Contains(em.BlueEnemies, u => u.GetComponent<Enemy>().UnitName == car && u.GetComponent<Enemy>().faction == FACTION.BLUE);
                s.Do("UIManager.SelectLeft", "UIManager.SelectBenjinbili10", "UIManager.StartBattle");
                // Polls once a second for up to 200 s until the battle ends and the report is
                // written.
                for (int i = 0; i < 200 && em.isFighting; i++) s.Wait(1);
                var json = System.IO.File.ReadAllText(System.IO.Path.Combine(s.DataDir, "battle_history.json"));
                Assert.Contains("\"gameMode\": \"1\"", json);
                Assert.Empty(s.Errors);
            }
            using (var s = new TestScene())
            {
                // 3, test: slot 1 of each side comes from red/bluetestenemynumbers.
                var ui = UIManager.Instance; var em = EnemyManager.Instance;
                s.Do("UIManager.SetTestModel");
                ToSelection(s);
                // Slot 1 on each side is the very prefab from entry 0 of the test list, checked
                // with Assert.Same.
                Assert.Same(em.redtestenemynumbers[0].enemy, em.battleenemy_red[0]);
                Assert.Same(em.bluetestenemynumbers[0].enemy, em.battleenemy_blue[0]);
                Assert.Equal(em.redtestenemynumbers[0].enemy.GetComponent<Enemy>().Icon, ui.RedImage1.sprite);
                Assert.Equal(em.redtestenemynumbers[0].minnum.ToString(), ui.RedText1.text);
                // The blue side holds exactly entry 0's minnum units, so that entry alone fills
                // it.
                Assert.Equal(em.bluetestenemynumbers[0].minnum, em.BlueEnemies.Count);
                Assert.Empty(s.Errors);
            }
            using (var s = new TestScene())
            {
                // 4, difficult: 3 or 4 types a side on the 4-slot UI, with its own budget.
                var ui = UIManager.Instance; var em = EnemyManager.Instance;
                s.Do("UIManager.SetDifficultModel");
                ToSelection(s);
                Assert.InRange(em.battleenemy_red.Count, 3, 4);
                Assert.InRange(em.battleenemy_blue.Count, 3, 4);
                // No type is drawn for both sides in this mode.
                Assert.DoesNotContain(em.battleenemy_red, u => em.battleenemy_blue.Contains(u));
                Assert.True(ui.Red4Slot.activeSelf && ui.Blue4Slot.activeSelf && ui.selectbutton41.activeSelf && ui.selectbutton42.activeSelf);
                Assert.False(ui.Xueyuan.activeSelf || ui.selectbutton31.activeSelf || ui.selectbutton32.activeSelf);
                // RedText3 shows Rednum[2], the third slot's count, since the list is zero-based.
                Assert.Equal(em.Rednum[2].ToString(), ui.RedText3.text);
                // The difficult budget range, 180 to 219, lies wholly above the normal 70 to 89.
                Assert.InRange(Budget(s), 180, 219);
                Assert.Empty(s.Errors);
            }
        }

        [Fact]
        public void KeysResolutionAndTestMode()
        {
            using var s = new TestScene();
            // The starting fullscreen state is saved so the F11 checks hold whichever way the
            // screen began.
            bool full = Screen.fullScreen;
            // A type, number or key that isn't known is answered by a line, and the next command still runs.
            foreach (var line in new[] { "Foo.Bar", "wait x", "key Nope" }) Assert.Equal("not understood: " + line, s.Game.Command(line));
            s.Do("key F11");
            Assert.Equal(!full, Screen.fullScreen);
            // Show reports the new state: a screen that was fullscreen now reads "windowed".
            Assert.Contains(full ? "windowed" : "fullscreen", s.Game.Show());
            s.Do("key F11");
            Assert.Equal(full, Screen.fullScreen);
            // R steps through these three sizes in this order from the starting state and leaves
            // fullscreen as it was.
            foreach (var (w, h) in new[] { (1280, 960), (2560, 1440), (1920, 1080) })
            {
                s.Do("key R");
                Assert.Equal((w, h, full), (Screen.width, Screen.height, Screen.fullScreen));
                Assert.Contains($"screen {w}x{h} {(full ? "fullscreen" : "windowed")}", s.Game.Show());
            }

            // Test mode: T held for 5 s turns it on.
            var em = EnemyManager.Instance;
            s.Do("hold T", "wait 4.5");
            Assert.False(em.TestMode);
            // 4.5 + 0.6 = 5.1 s held, which crosses the 5 s the 4.5 s hold fell short of.
            s.Do("wait 0.6", "release T");
            Assert.True(em.TestMode);
            s.Do("key A", "wait 5");
            // Key A spawns the test lineup from the first three counts of num1 and num2. Unity
            // appends "(Clone)" to instantiated copies, which is how the testenemy1[2] unit is
            // found.
            Assert.Equal(em.num1.Take(3).Sum(), em.RedEnemies.Count);
            Assert.Equal(em.num2.Take(3).Sum(), em.BlueEnemies.Count);
            Assert.Contains(em.RedEnemies, u => u.name == em.testenemy1[2].name + "(Clone)");
            s.Do("key S", "wait 0.1");
            // After 0.1 s both lists are empty and no object with an Enemy component is left in
            // the scene.
            Assert.Empty(em.RedEnemies);
            Assert.Empty(em.BlueEnemies);
            Assert.DoesNotContain(EngineLoop.SceneObjects, g => g.GetComponent<Enemy>() != null);
            s.Do("key Space");
            // Space sets 0.2, and a digit key sets the speed to its digit, so 7 gives 7 and 0
            // gives 0.
            Assert.Equal(0.2f, Time.timeScale);
            s.Do("key 7");
            Assert.Equal(7f, Time.timeScale);
            s.Do("key 0");
            Assert.Equal(0f, Time.timeScale);
            // Key 1 sets speed 1 first, then holding T for another 5.1 s turns test mode off.
            s.Do("key 1", "hold T", "wait 5.1", "release T");
            Assert.False(em.TestMode);
            s.Do("key 5");
            // The speed stays at the 1 set earlier, so key 5 has no effect once test mode is off.
            Assert.Equal(1f, Time.timeScale);
            Assert.Empty(s.Errors);
        }
    }
}
