using Xunit;

namespace Game.Tests.Config
{
    // 001_Assets/src/Assets/System/Tools: LanguageInfo
    public class ToolsConfigTests : ConfigTestBase
    {
        // the start's language file overwrites DogsGameDefines texts by field name, in the player's language, "\n" made a line break
        [Fact]
        public void LanguageInfoOverwritesTextsByFieldName()
        {
            Fresh(typeof(LanguageInfo));
            // Loading writes straight into DogsGameDefines' static fields, matched by field name.
            LanguageInfo.LoadFromXml("DogConfigs/LanguageInfo");
            Assert.Equal("活动已结束", DogsGameDefines.ActivityEnd);
            Assert.Equal("小喇叭不足，是否花费XX点券购买喇叭包？", DogsGameDefines.TrumpetNotEnough_BuyTrumpetPack);
            // The file writes a two-character "\n" and it is turned into a real line break.
            Assert.Equal("已经学会\n最后一个动作", DogsGameDefines.LearnLastShowText);
            // The Chinese language sets Attribute_IS_CHN_Version to 1.
            Assert.Equal(1, DogsGameDefines.Attribute_IS_CHN_Version);
            Assert.True(LanguageInfo.islanguageload);
        }

        // a Data naming no field and a comment are passed over; the first file read is the only one
        [Fact]
        public void LanguageInfoSkipsUnknownFieldsAndLoadsOnce()
        {
            // These statics are saved here because loading overwrites them and other tests read
            // them.
            string activityEnd = DogsGameDefines.ActivityEnd;
            int chn = DogsGameDefines.Attribute_IS_CHN_Version;
            try
            {
                Fresh(typeof(LanguageInfo));
                // English is set before loading, so EnText is the text that gets read.
                LocalizationManager.LanguageSign = LocalizationManager.LanguageType.English;
                LanguageInfo.LoadFromXml(Data("Language",
                    "<Language><Data Info=\"NoSuchText\" EnText=\"x\"/><!-- ActivityEnd --><Data Info=\"ActivityEnd\" EnText=\"Over\"/></Language>"));
                // This second load is ignored, since only the first file read is used.
                LanguageInfo.LoadFromXml("DogConfigs/LanguageInfo");
                Assert.Equal("Over", DogsGameDefines.ActivityEnd);
                // Under English, Attribute_IS_CHN_Version is -1.
                Assert.Equal(-1, DogsGameDefines.Attribute_IS_CHN_Version);
            }
            finally
            {
                // The old texts are put back so the Chinese asserts in other tests still hold.
                DogsGameDefines.ActivityEnd = activityEnd;
                DogsGameDefines.Attribute_IS_CHN_Version = chn;
            }
        }
    }
}
