using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>Issue 4: the battle HUD, watching the field, volumes, modes, the specification panel and the keys, as a player drives them.</summary>
    public class HudTests
    {
        // A run from the menu up to the side selection (time stopped, panels shown).
        static void ToSelection(TestScene s)
        {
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
            s.Do("UIManager.SelectLeft", "UIManager.SelectBenjinbili10", "UIManager.StartBattle");
            s.Wait(3);
            // StartBattle's wait: the HUD on at x2.
            Assert.True(UIManager.Instance.zantingjixu.activeSelf);
            Assert.Equal(2f, Time.timeScale);
            Assert.True(hud.x2.activeSelf && !hud.x1.activeSelf && !hud.x3.activeSelf);

            s.Do("SettingPause.X1Speed");
            Assert.Equal(1f, Time.timeScale);
            Assert.True(hud.x1.activeSelf && !hud.x2.activeSelf && !hud.x3.activeSelf);
            s.Do("SettingPause.X3Speed");
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && !hud.x1.activeSelf && !hud.x2.activeSelf);

            // Pause stops time; a speed button while paused only moves the marker; Pause again resumes at x3.
            s.Do("SettingPause.Pause");
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.pauseUI.activeSelf && hud.pausing.activeSelf && !hud.set.activeSelf);
            Assert.False(hud.x1.activeSelf || hud.x2.activeSelf || hud.x3.activeSelf);
            s.Do("SettingPause.X1Speed");
            Assert.Equal(0f, Time.timeScale);
            s.Do("SettingPause.Pause");
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && !hud.x1.activeSelf && !hud.pauseUI.activeSelf && !hud.pausing.activeSelf && hud.set.activeSelf);

            // Setting opens the panel over a stopped field, with no speed marker left; ReturnGame goes back at x3.
            s.Do("SettingPause.Setting");
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.settingUI.activeSelf);
            Assert.False(hud.x1.activeSelf || hud.x2.activeSelf || hud.x3.activeSelf || hud.set.activeSelf || hud.pause.activeSelf);
            s.Do("SettingPause.ReturnGame");
            Assert.False(hud.settingUI.activeSelf);
            Assert.Equal(3f, Time.timeScale);
            Assert.True(hud.x3.activeSelf && hud.set.activeSelf && hud.pause.activeSelf);

            // Settings opened while paused: closing them shows the pause overlay again and time stays stopped.
            s.Do("SettingPause.Pause", "SettingPause.Setting");
            Assert.False(hud.pauseUI.activeSelf);
            s.Do("SettingPause.ReturnGame");
            Assert.Equal(0f, Time.timeScale);
            Assert.True(hud.pauseUI.activeSelf && hud.pausing.activeSelf);
            s.Do("SettingPause.Pause");
            Assert.Equal(3f, Time.timeScale);
            Assert.Empty(s.Errors);
        }
    }
}
