/*
 * Loads the shipped RoleLevelNeedExp data into a freshly reset RoleLevelNeedExpConfig and checks
 * the exp of levels 1 and 3.
 */
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Scripts/Common: RoleLevelNeedExpConfig
    public class CommonConfigTests : ConfigTestBase
    {
        // level n's exp sits at n-1
        [Fact]
        public void LevelExpIsKeptByLevel()
        {
            // Fresh drops the loader's load flag and empties its table first, so LoadConfig reads
            // the file again.
            Fresh(typeof(RoleLevelNeedExpConfig));
            RoleLevelNeedExpConfig.LoadConfig("DogConfigs/RoleLevelNeedExp");
            Assert.Equal(100, RoleLevelNeedExpConfig.LevelNeedExp[0]);
            Assert.Equal(450, RoleLevelNeedExpConfig.LevelNeedExp[2]);
        }
    }
}
