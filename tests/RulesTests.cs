using System.IO;
using UnityEngine;
using Xunit;

namespace Douququ.Tests
{
    /// <summary>The rules the jobs rest on: damage, money and the battle report.</summary>
    public class RulesTests
    {
        [Fact]
        public void TakeDamageKeepsTheFloorThenShieldOrder()
        {
            using var s = new TestScene();
            var unit = s.Spawn("Dadun", FACTION.RED, new Vector3(2, 0.1f, 4.5f));
            s.Wait(0.1f);
            float hp = unit.currentHP;

            // DEF above the attack: 5% of the raw attack still lands.
            unit.currentDEF = 120;
            unit.TakeDamage(null, 100, DAMAGETYPE.PHYSICAL);
            Assert.Equal(hp - 5, unit.currentHP, 3);

            // The shared shield soaks first, then the physical shield, then HP.
            unit.currentDEF = 0;
            unit.currentAllShield = 30;
            unit.currentPhysicalShield = 50;
            unit.TakeDamage(null, 100, DAMAGETYPE.PHYSICAL);
            Assert.Equal(hp - 25, unit.currentHP, 3);
            Assert.Equal(0, unit.currentAllShield);
            Assert.Equal(0, unit.currentPhysicalShield);

            // A shared shield that covers the hit takes it all.
            unit.currentAllShield = 200;
            unit.TakeDamage(null, 100, DAMAGETYPE.PHYSICAL);
            Assert.Equal(100, unit.currentAllShield, 3);
            Assert.Equal(hp - 25, unit.currentHP, 3);

            // A hit-count shield cancels a whole hit, whatever its size, before any shield.
            unit.currentATKtimesShield = 1;
            unit.TakeDamage(null, 5000, DAMAGETYPE.MAGIC);
            Assert.Equal(0, unit.currentATKtimesShield);
            Assert.Equal(100, unit.currentAllShield, 3);
            Assert.Equal(hp - 25, unit.currentHP, 3);

            // A shared shield that breaks passes only the rest of the hit to the typed shield, in
            // each damage path.
            unit.currentMR = 0;
            foreach (var type in new[] { DAMAGETYPE.PHYSICAL, DAMAGETYPE.MAGIC })
            {
                foreach (var hit in new System.Action[] { () => unit.TakeDamage(null, 100, type), () => unit.TakeDamage(null, 100, type, 0), () => unit.TakeDamageDot(null, 100, type) })
                {
                    unit.currentAllShield = 30;
                    unit.currentPhysicalShield = unit.currentMagicShield = 200;
                    hit();
                    Assert.Equal(0, unit.currentAllShield);
                    Assert.Equal(130, type == DAMAGETYPE.PHYSICAL ? unit.currentPhysicalShield : unit.currentMagicShield, 3);
                }
            }
        }

        [Fact]
        public void CaculateMoneyPaysWinsAndBothAndTakesLosses()
        {
            using var s = new TestScene();
            var d = DouququManager.Instance;
            d.CaculateMoney(FACTION.RED, FACTION.RED, 1000, 0.3, 2);
            Assert.Equal(666, d.winMoney, 2);
            d.CaculateMoney(FACTION.RED, FACTION.BOTH, 1000, 0.3, 0);
            Assert.Equal(600, d.winMoney, 2);
            d.CaculateMoney(FACTION.RED, FACTION.BLUE, 1000, 0.3, 2);
            Assert.Equal(-300, d.winMoney, 2);
        }

        [Fact]
        public void SaveToJsonAppendsTheReport()
        {
            using var s = new TestScene();
            var recorder = BattleRecorder.Instance;
            var file = Path.Combine(s.DataDir, "battle_history.json");
            foreach (var winner in new[] { "Red", "Blue" })
            {
                recorder.InitializeReport("0");
                recorder.RecordSpawn("Red", "大盾", 4);
                recorder.RecordSpawn("Blue", "恶鱼", 6);
                recorder.SetWinner(winner);
                recorder.SaveToJson("battle_history.json");
            }
            var json = File.ReadAllText(file);
            Assert.Contains("\"winner\": \"Red\"", json);
            Assert.Contains("\"winner\": \"Blue\"", json);
            Assert.Equal(2, json.Split("\"gameMode\"").Length - 1);
            Assert.Contains("\"type\": \"恶鱼\"", json);
        }
    }
}
