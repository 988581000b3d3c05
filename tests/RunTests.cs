/*
 * Plays whole runs with the player's commands, from the menu through the rounds. A run leaves the
 * menu and gets 8 s. Each round bets on a side and stake and starts the battle, then polls once a
 * second until the round's xiayilun or jieke button appears. The next round also gets 8 s. The
 * static properties read the singletons again on every access, so they follow the instances a
 * Game.Start call replaces. Some tests pass a seed to TestScene, and some asserts rely on the
 * draws a given seed makes; the boss test tries several seeds in turn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Douququ.Host;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>A run from the menu to the final settlement, played with the player's commands.</summary>
    public class RunTests
    {
        static UIManager UI => UIManager.Instance;
        static DouququManager Money => DouququManager.Instance;
        /// <summary>
        /// Round is the Juneijiesuan component on UIManager's Juneijiesuan object, read through UI
        /// on each use.
        /// </summary>
        static Juneijiesuan Round => UI.Juneijiesuan.GetComponent<Juneijiesuan>();

        static void StartRun(TestScene s)
        {
            s.Do("UIManager.ZhujiemianToBattle");
            s.Wait(8);
        }

        // Bets on a side and stake, starts the battle and waits for the round's settlement buttons.
        static void PlayRound(TestScene s, string side = "SelectLeft", string stake = "SelectBenjinbili10")
        {
            s.Do("UIManager." + side, "UIManager." + stake, "UIManager.StartBattle");
            AwaitSettlement(s);
        }

        static void AwaitSettlement(TestScene s)
        {
            // Stops as soon as either button is active in the hierarchy, or after 300 one-second
            // waits. In the second case the assert fails with the message below.
            for (int i = 0; i < 300 && !(Round.xiayilun.activeInHierarchy || Round.jieke.activeInHierarchy); i++) s.Wait(1);
            Assert.True(Round.xiayilun.activeInHierarchy || Round.jieke.activeInHierarchy, "the round never settled");
        }

        static void NextRound(TestScene s)
        {
            s.Do("UIManager.StartNewRound");
            s.Wait(8);
        }

        [Fact]
        public void BootShowsTheBestMoneyKept()
        {
            using var s = new TestScene();
            PlayerPrefs.SetInt("MaxMoney", 12345);
            // The value is stored before Game.Start so that the boot reads it.
            Game.Start(1);
            Assert.True(UI.Zhujiemian.activeInHierarchy);
            Assert.Equal("12345", UI.maxmoneynum.text);
            Assert.True(UI.maxnum.activeSelf);
            Assert.False(UI.max999.activeSelf);

            PlayerPrefs.SetInt("MaxMoney", 999999999);
            // A very large stored value swaps the number for the max999 badge.
            Game.Start(1);
            Assert.True(UI.max999.activeSelf);
            Assert.False(UI.maxnum.activeSelf);
        }

        [Fact]
        public void StartingARunLaysTheFieldAndTheLineups()
        {
            using var s = new TestScene(seed: 4);
            s.Do("UIManager.ZhujiemianToBattle");
            var entered = new Dictionary<GameObject, Vector3>();
            // 80 steps of 0.1 s cover the same 8 s as StartRun, and each unit's position is
            // recorded the first time it appears, before it can move.
            for (int i = 0; i < 80; i++)
            {
                s.Wait(0.1f);
                foreach (var u in EnemyManager.Instance.RedEnemies.Concat(EnemyManager.Instance.BlueEnemies))
                    if (!entered.ContainsKey(u)) entered[u] = u.transform.position;
            }
            // A run starts with 8888 money in round 1.
            Assert.Equal(8888, Money.currentMoney);
            Assert.Equal(1, Money.round);
            Assert.False(UI.Zhujiemian.activeSelf);
            Assert.Equal(0f, Time.timeScale);
            Assert.True(UI.textKannuote.activeInHierarchy);

            // Obstacles: at most one laid, and the path grid knows it.
            var laid = MapManager.Instance.Obstacles.Where(o => o.activeSelf).ToList();
            Assert.True(laid.Count <= 1);
            // At most one obstacle is active, and each active one is marked on the path grid at
            // its world position.
            foreach (var o in laid) Assert.True(PathFinder.Instance.IsObstacle(PathFinder.Instance.WorldToGrid(o.transform.position)));

            var students = XueyuanManager.Instance;
            int placed = students.reds.transform.childCount + students.blues.transform.childCount;
            Assert.InRange(placed, 5, 12);
            // The already flags count exactly the placed children under reds and blues.
            Assert.Equal(placed, students.already.Count(a => a));

            var em = EnemyManager.Instance;
            Assert.NotEmpty(em.battleenemy_red);
            Assert.NotEmpty(em.battleenemy_blue);
            // Slot 1 shows the first drawn type's icon and its count, on both sides.
            Assert.Equal(em.battleenemy_red[0].GetComponent<Enemy>().Icon, UI.RedImage1.sprite);
            Assert.Equal(em.Bluenum[0].ToString(), UI.BlueText1.text);
            Assert.Equal(em.Rednum.Sum(), em.RedEnemies.Count);
            Assert.Equal(em.Bluenum.Sum(), em.BlueEnemies.Count);
            // Red units appear at x 0 to 1.5 and blue units at 11.5 to 13, at opposite ends of the
            // field.
            Assert.All(em.RedEnemies, u => Assert.InRange(entered[u].x, 0f, 1.5f));
            Assert.All(em.BlueEnemies, u => Assert.InRange(entered[u].x, 11.5f, 13f));
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void SelectionPanelsShowMoneyOddsStakeAndWin()
        {
            using var s = new TestScene();
            StartRun(s);
            s.Do("UIManager.SelectRight");
            var stake = UI.Benjinbili.GetComponent<Benjinbili>();
            Assert.True(UI.Benjinbili.activeInHierarchy);
            Assert.Equal(FACTION.BLUE, Money.currentSelectFaction);
            Assert.Equal("8888", stake.yu_e.text);
            Assert.Equal("2.00", stake.peilv.text);
            // In round 1 the noall option is shown and all stays hidden.
            Assert.True(UI.noall.activeSelf);
            Assert.False(UI.all.activeSelf);

            s.Do("UIManager.SelectBenjinbili30");
            var confirm = UI.Jingqingjianzheng.GetComponent<Jingqingjianzheng>();
            Assert.True(UI.Jingqingjianzheng.activeInHierarchy);
            Assert.Equal("右边获胜", confirm.touzixiangmu.text);
            // 8888 × 0.3 = 2666.4, shown as 2666; the possible gain of 2666.4 × 2 = 5332.8 is
            // shown as 5333.
            Assert.Equal("2666", confirm.touzizijin.text);
            Assert.Equal("5333", confirm.kenenghuode.text);
            Assert.True(confirm._30.activeSelf);

            // The 100% stake is offered from round 6 on.
            for (int round = 1; round < 6; round++) { PlayRound(s); NextRound(s); }
            s.Do("UIManager.SelectLeft");
            Assert.Equal(6, Money.round);
            Assert.True(UI.all.activeSelf);
            Assert.False(UI.noall.activeSelf);
            // After five rounds the odds come from losspct at the current winningstreak, formatted
            // with two decimals.
            Assert.Equal(Money.losspct[Money.winningstreak].ToString("F2"), stake.peilv.text);
        }

        [Fact]
        public void ShowListsEveryScreenOfARoundWithItsParts()
        {
            using var s = new TestScene();
            s.Do("UIManager.ZhujiemianToBattle");
            s.Wait(2);
            // Two seconds in, the Shangkeqili screen is already listed.
            Assert.Contains("[Shangkeqili]", s.Game.Show());
            s.Wait(6);
            s.Do("UIManager.SelectLeft");
            var screen = s.Game.Show();
            Assert.Contains("[Kannuote]", screen);
            // Show prints a screen's parts as indented paths under its name, with a sprite's name
            // in angle brackets.
            Assert.Contains("  Red1/Image: <" + UI.RedImage1.sprite.name + ">", screen);
            Assert.Contains("  Xueyuan/", screen);
            Assert.Contains("  Dubo/Benjinbili/noall", screen);

            s.Do("UIManager.SelectBenjinbili10", "UIManager.StartBattle");
            s.Wait(1);
            screen = s.Game.Show();
            Assert.Contains("[Kaizhan]", screen);
            Assert.DoesNotContain("[Kannuote]", screen);
            s.Wait(2);
            s.Do("SettingPause.Setting");
            Assert.Contains("[settingUI]", s.Game.Show());
            s.Do("SettingPause.ReturnGame");
            screen = s.Game.Show();
            // "\r" is removed so the exact block matches with either line ending. The HUD lines
            // appear in this order, with x2 as the active speed.
            Assert.Contains("[zantingjixu]\n  zhandoulunci: 1\n  x2\n  pause\n  set\n", screen.Replace("\r", ""));

            AwaitSettlement(s);
            screen = s.Game.Show();
            Assert.Contains(Round.ying.activeSelf ? "  ying" : "  shu", screen);
            Assert.Contains("  xiayilun", screen);
            // After round 1 the settlement offers xiayilun and not jieke.
            Assert.DoesNotContain("  jieke", screen);

            // The next round's selection panel shows again, although the last battle sent it off.
            NextRound(s);
            screen = s.Game.Show();
            Assert.Contains("[Kannuote]", screen);
            Assert.Contains("  Dubo/Xuanzeduiwu", screen);
        }

        [Fact]
        public void TheBattleEndsWhenASideIsWipedAndIsRecorded()
        {
            using var s = new TestScene();
            StartRun(s);
            var em = EnemyManager.Instance;
            s.Do("UIManager.SelectLeft", "UIManager.SelectBenjinbili10", "UIManager.StartBattle");
            // isFighting is set during StartBattle itself, before any wait.
            Assert.True(em.isFighting);
            s.Wait(3);
            Assert.Equal(2f, Time.timeScale);
            Assert.True(UI.zantingjixu.activeSelf);
            for (int i = 0; i < 200 && em.isFighting; i++) s.Wait(1);
            Assert.False(em.isFighting);
            Assert.True(em.RedEnemies.Count == 0 || em.BlueEnemies.Count == 0);
            // Both sides empty gives BOTH, red empty gives BLUE, and otherwise the winner is RED.
            var expected = em.RedEnemies.Count == 0 && em.BlueEnemies.Count == 0 ? FACTION.BOTH : em.RedEnemies.Count == 0 ? FACTION.BLUE : FACTION.RED;
            Assert.Equal(expected, Money.WinFaction);
            var json = File.ReadAllText(Path.Combine(s.DataDir, "battle_history.json"));
            // Splitting on the key and subtracting one counts its occurrences, so the file holds
            // exactly one report.
            Assert.Equal(1, json.Split("\"gameMode\"").Length - 1);
            Assert.Contains("\"winner\"", json);
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void RoundSettlementPaysTheBetAndOffersTheNextRound()
        {
            using var s = new TestScene();
            StartRun(s);
            double before = Money.currentMoney;
            // The students' win total is taken before the round so that its growth can be checked
            // after it.
            int studentWins = XueyuanManager.Instance.wintimes.Sum();
            PlayRound(s, "SelectLeft", "SelectBenjinbili30");
            bool won = Money.WinFaction == FACTION.RED || Money.WinFaction == FACTION.BOTH;
            // BOTH counts as a win for the bet. From 8888 at 30%, a win gives 8888 + 5332.8 =
            // 14220.8 and a loss gives 8888 − 2666.4 = 6221.6.
            Assert.Equal(won ? before + before * 0.3 * 2 : before - before * 0.3, Money.currentMoney, 3);
            Assert.Equal(won ? 1 : 0, Money.winningstreak);
            Assert.Equal(won, Round.ying.activeSelf);
            Assert.Equal(!won, Round.shu.activeSelf);
            // leftwin and rightwin show only an outright winner, so neither is on for BOTH.
            Assert.Equal(Money.WinFaction == FACTION.RED, Round.leftwin.activeSelf);
            Assert.Equal(Money.WinFaction == FACTION.BLUE, Round.rightwin.activeSelf);
            Assert.True(XueyuanManager.Instance.wintimes.Sum() > studentWins);
            Assert.True(Round.xiayilun.activeSelf);
            Assert.False(Round.jieke.activeSelf);
            // Only this round's amount is shown: at seed 1 a loss here, then a win on the right.
            Assert.Equal(won, Round.jiaqian.activeSelf);
            Assert.Equal(!won, Round.jianqian.activeSelf);
            NextRound(s);
            PlayRound(s, "SelectRight");
            // The right-side bet wins on BLUE or BOTH.
            won = Money.WinFaction == FACTION.BLUE || Money.WinFaction == FACTION.BOTH;
            Assert.Equal(won, Round.jiaqian.activeSelf);
            Assert.Equal(!won, Round.jianqian.activeSelf);
        }

        [Fact]
        public void NextRoundsGrowTheBudgetAndRoundSevenMayBringTheBoss()
        {
            // Round 7 flips a coin for the boss: play runs until one brings it.
            bool boss = false;
            // Seeds 1 to 8 are tried, stopping at the first one whose round 7 brings the boss.
            for (int seed = 1; seed <= 8 && !boss; seed++)
            {
                using var s = new TestScene(seed);
                StartRun(s);
                for (int round = 1; round < 7; round++) { PlayRound(s); NextRound(s); }
                Assert.Equal(7, Money.round);
                // Each round logs one budget line, so seven rounds give seven budgets, and round
                // 7's is checked to be above round 1's.
                var budgets = s.Log.Where(l => l.StartsWith("本局费用: ")).Select(l => int.Parse(l.Substring(6, l.IndexOf(',') - 6))).ToList();
                Assert.Equal(7, budgets.Count);
                Assert.True(budgets[6] > budgets[0]);
                Assert.Empty(s.Errors);
                var em = EnemyManager.Instance;
                // The boss is present when blue slot 1 holds an entry's enemy from
                // BOSSenemynumbers.
                boss = em.BOSSenemynumbers.Any(b => b.enemy == em.battleenemy_blue[0]);
                if (boss)
                {
                    Assert.Single(em.battleenemy_blue);
                    // A boss round has one blue type, its count is the entry's minnum, and the
                    // first blue unit is an instance of it.
                    Assert.Equal(em.BOSSenemynumbers.First(b => b.enemy == em.battleenemy_blue[0]).minnum, em.Bluenum[0]);
                    Assert.Equal(em.battleenemy_blue[0].name + "(Clone)", em.BlueEnemies[0].name);
                }
            }
            Assert.True(boss);
        }

        [Fact]
        public void FinalSettlementShowsTheRunAndTheMenuKeepsTheBestMoney()
        {
            using var s = new TestScene();
            StartRun(s);
            // Nine rounds followed by a tenth PlayRound, after which jieke replaces xiayilun.
            for (int round = 1; round < 10; round++) { PlayRound(s); NextRound(s); }
            PlayRound(s);
            Assert.True(Round.jieke.activeSelf);
            s.Do("UIManager.ShowZuizhongjiesuan");
            // The final settlement gets 5 s before its texts are read.
            s.Wait(5);
            var final = UI.Zuizhongjiesuan.GetComponent<Zuizhongjiesuan>();
            Assert.Equal(Money.wintimes + "/10", final.zhanjinum.text);
            Assert.False(string.IsNullOrEmpty(final.liansheng.text));
            // Assets are shown as the current money truncated to a long.
            Assert.Equal(((long)Money.currentMoney).ToString(), final.zichan.GetComponent<TMPro.TextMeshProUGUI>().text);
            Assert.False(string.IsNullOrEmpty(final.kannuotehua.GetComponent<TMPro.TextMeshProUGUI>().text));

            s.Do("Zuizhongjiesuan.ReturnToZhujiemian");
            Assert.True(UI.Zhujiemian.activeSelf);
            Assert.False(UI.Zuizhongjiesuan.activeSelf);
            // Returning to the menu writes maxMoney to PlayerPrefs and shows it there, and
            // maxMoney is never below the final money cast to int.
            Assert.Equal(Money.maxMoney, PlayerPrefs.GetInt("MaxMoney"));
            Assert.True(Money.maxMoney >= (int)Money.currentMoney);
            Assert.Equal(Money.maxMoney.ToString(), UI.maxmoneynum.text);
            Assert.Empty(s.Errors);
        }
    }
}
