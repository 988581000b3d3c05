using Xunit;

namespace Douququ.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void TestModeLineupsFight()
        {
            using var s = new TestScene();
            var red = s.Spawn("Dadun", FACTION.RED, new UnityEngine.Vector3(5, 0.1f, 4.5f));
            var blue = s.Spawn("Dafu", FACTION.BLUE, new UnityEngine.Vector3(7, 0.1f, 4.5f));
            s.Wait(6);
            Assert.True(red.currentHP < red.BASEHP);
            Assert.True(blue.currentHP < blue.BASEHP);
            Assert.Empty(s.Errors);
        }
    }
}
