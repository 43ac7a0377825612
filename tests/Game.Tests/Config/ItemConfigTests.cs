/*
 * Loads the item table from its resource and reads rows by their position in ItemDataList. The
 * list's entries are untyped, so each one is cast to ItemDataConfig.ItemData before its fields are
 * read.
 */
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Item: ItemDataConfig
    public class ItemConfigTests : ConfigTestBase
    {
        // of a comma list only the first value is kept
        [Fact]
        public void ItemsKeepTheFirstOfEachList()
        {
            Fresh(typeof(ItemDataConfig));
            ItemDataConfig.LoadConfig("DogConfigs/ItemData");
            ItemDataConfig.ItemData bone = (ItemDataConfig.ItemData)ItemDataConfig.ItemDataList[0];
            Assert.Equal("food", bone.type);
            Assert.Equal("Bone", bone.displayName);
            // Index 1 is the second row of the same list; only its texture is checked here.
            Assert.Equal("item_ball", ((ItemDataConfig.ItemData)ItemDataConfig.ItemDataList[1]).texture);
        }
    }
}
