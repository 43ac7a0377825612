/*
 * Loads the shipped gold mall data into a freshly reset MallGoldInfoConfig and checks the package
 * count and the second package's gold and price.
 */
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/DogStore: MallGoldInfoConfig
    public class DogStoreConfigTests : ConfigTestBase
    {
        [Fact]
        public void GoldPackagesAreRead()
        {
            Fresh(typeof(MallGoldInfoConfig));
            MallGoldInfoConfig.LoadConfig("DogConfigs/PtGoldMallInfo");
            MallGoldInfoConfig.MallGoldInfo big = (MallGoldInfoConfig.MallGoldInfo)MallGoldInfoConfig.MallGoldInfoList[1];
            // Exactly two packages are expected; Fresh empties the list first, so packages from an
            // earlier load cannot add to the count.
            Assert.Equal(2, MallGoldInfoConfig.MallGoldInfoList.Count);
            Assert.Equal(5500, big.GoldNum);
            Assert.Equal(50f, big.GoldPrice);
        }
    }
}
