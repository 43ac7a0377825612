/*
 * Checks the static lookup tables under Main/Common, one test per table or edge case. Each test
 * passes the type to Fresh, loads it from a resource path or from inline XML, and then queries it
 * by name, id or index. Lookups with a missing key are checked for their fallback value, which
 * differs from table to table: null, 0, an empty string or the key itself. The inline XML cases
 * carry comment nodes and empty or non-numeric attributes, so the tests pin how the loaders read
 * them. The tables are static members, and each test here loads its own table before it asserts.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/Scripts/Main/Common: server texts, patterns, motions, gather animals, LBS places, park regions, titles, pets
    public class MainCommonConfigTests : ConfigTestBase
    {
        // a server error key answers its text in the player's language; "key|arg" fills {0}; a "201:" web error is key 10014
        [Fact]
        public void ServerLanguageAnswersErrorKeys()
        {
            Fresh(typeof(ServerLanguageInfoConfig));
            ServerLanguageInfoConfig.LoadFromXml("DogConfigs/ServerLanguageInfo");
            // The input "10001|500" is split at the bar. The value 500 goes into the text of key
            // 10001, so the expected string ends in 500.
            Assert.Equal("金币不足，还需要500金币", ServerLanguageInfoConfig.ParseInfo("10001|500"));
            // Only the 201 code before the colon picks the text. The message after the colon does
            // not appear in the result.
            Assert.Equal("该邮箱没有注册", ServerLanguageInfoConfig.GetWebErrParseText("201:no such account"));
            // A key with no entry comes back unchanged, not as null or an empty string.
            Assert.Equal("99999", ServerLanguageInfoConfig.ParseInfo("99999"));
            // The resource yields exactly six server tip entries. Adding rows to it means updating
            // this count.
            Assert.Equal(6, ServerLanguageInfoConfig.ServerTip_dictList.Count);
        }

        [Fact]
        public void PatternsAnswerByNameAndId()
        {
            Fresh(typeof(PtPatternInfoConfig));
            PtPatternInfoConfig.LoadConfig("DogConfigs/PtPatternInfo");
            // A name lookup returns the pattern id, and an id lookup returns the whole row; heart
            // is id 2 in the resource.
            Assert.Equal(2, PtPatternInfoConfig.GetPatternItemID("heart"));
            Assert.Equal(500, PtPatternInfoConfig.GetPatternInfoByID(1).GoldPrice);
            // An unknown name gives 0, while an unknown id gives null.
            Assert.Equal(0, PtPatternInfoConfig.GetPatternItemID("moon"));
            Assert.Null(PtPatternInfoConfig.GetPatternInfoByID(9));
        }

        // a pattern list read from a string replaces the table, passing over comments
        [Fact]
        public void PatternListFromStringReplacesTable()
        {
            Fresh(typeof(PtPatternInfoConfig));
            PtPatternInfoConfig.LoadConfig("DogConfigs/PtPatternInfo");
            // The string is loaded after the resource to show that the table is replaced, not
            // appended to. One row remains, and the comment node is not read as a row.
            PtPatternInfoConfig.LoadStringXML("<Items><!-- old --><Item PatternID=\"7\" PatternName=\"moon\" PatternType=\"1\" CashPrice=\"0\" GoldPrice=\"90\" UpgradCharm=\"3\"/></Items>");
            Assert.Single(PtPatternInfoConfig.patternInfoList);
            // The resource table gave 0 for moon; it now resolves to the string's id 7.
            Assert.Equal(7, PtPatternInfoConfig.GetPatternItemID("moon"));
        }

        // a motion gives its instruction name and gestures; a two-sided one also its other-side gestures
        [Fact]
        public void MotionsAnswerNamesAndGestures()
        {
            Fresh(typeof(PtDogMotionInfoConfig));
            PtDogMotionInfoConfig.LoadConfig("DogConfigs/PtDogMotionInfo");
            Assert.Equal("sittouch", PtDogMotionInfoConfig.GetInstructionName(1));
            Assert.Equal("liedown", PtDogMotionInfoConfig.GetSimpleMotionName(2));
            // Gestures come back as a string array in order; motion 2 needs two downs.
            Assert.Equal(new[] { "down", "down" }, PtDogMotionInfoConfig.GetGesture(2));
            // Motion 3 is flagged, so GetOtherGesture gives a second sequence. Motion 1 is not
            // flagged and gives null.
            Assert.True(PtDogMotionInfoConfig.GetFlagOfGesture(3));
            Assert.Equal(new[] { "right", "down" }, PtDogMotionInfoConfig.GetOtherGesture(3));
            Assert.Null(PtDogMotionInfoConfig.GetOtherGesture(1));
            Assert.Equal("坐下", PtDogMotionInfoConfig.GetMotionDescribe(1));
            // Motion 9 is absent, so the name lookup gives null.
            Assert.Null(PtDogMotionInfoConfig.GetMotionName(9));
        }

        [Fact]
        public void MotionLevelsAnswerScoreAndMaturity()
        {
            Fresh(typeof(PtDogMotionLevelInfoConfig));
            PtDogMotionLevelInfoConfig.LoadConfig("DogConfigs/PtDogMotionLevelInfo");
            Assert.Equal(20, PtDogMotionLevelInfoConfig.GetScore(1, 2));
            // GetMaxLevelNum(1) reports two levels for motion 1.
            Assert.Equal(2, PtDogMotionLevelInfoConfig.GetMaxLevelNum(1));
            Assert.Equal(30, PtDogMotionLevelInfoConfig.GetSkillLevLimited(2, 1));
            // A pair outside the table, such as (2, 5), gives 0 instead of throwing.
            Assert.Equal(0, PtDogMotionLevelInfoConfig.GetSkillLevLimited(2, 5));
        }

        [Fact]
        public void GatherAnimalsAnswerByNameAndId()
        {
            Fresh(typeof(PtGatherItemInfoConfig));
            PtGatherItemInfoConfig.LoadConfig("DogConfigs/PtGatherItemInfo");
            float speed = 0f;
            // The fly flag is the return value, and the speed comes back through the ref argument,
            // which C# requires to be assigned before the call. Butterfly flies at 1.5.
            Assert.True(PtGatherItemInfoConfig.GetGatherItemFlyFlag("butterfly", ref speed));
            Assert.Equal(1.5f, speed);
            Assert.Equal(2, PtGatherItemInfoConfig.GetGatherItemID("frog"));
            Assert.Equal(3, PtGatherItemInfoConfig.GetGatherCaptureCount(1));
            // The unknown id 9 gives a capture count of 0.
            Assert.Equal(0, PtGatherItemInfoConfig.GetGatherCaptureCount(9));
            Assert.Equal("青蛙", PtGatherItemInfoConfig.GetGatherItemDescribe(2));
            // IsIntheList matches by name, and cat has no row.
            Assert.False(PtGatherItemInfoConfig.IsIntheList("cat"));
        }

        [Fact]
        public void LbsPlacesAnswerCountryAndCity()
        {
            Fresh(typeof(PtLbsAddrInfoConfig));
            PtLbsAddrInfoConfig.LoadConfig("DogConfigs/PtLbsAddrInfo");
            // The city name is the country and the city joined by one space.
            Assert.Equal("中国 北京", PtLbsAddrInfoConfig.GetLBSCityName(1));
            // A lookup by dictionary id returns the whole row, here with its drop id 102.
            Assert.Equal(102, PtLbsAddrInfoConfig.GetAddrInfoDataByDictID(2).InteractDropID);
            Assert.Null(PtLbsAddrInfoConfig.GetLBSCityName(9));
        }

        // a place with no country name in the player's language is left out; a comment is passed over
        [Fact]
        public void LbsPlaceWithoutCountryIsLeftOut()
        {
            Fresh(typeof(PtLbsAddrInfoConfig));
            // The inline XML goes through Data and is handed to the same LoadConfig used with
            // resource paths. Row 5 has an empty Country and row 6 a filled one.
            PtLbsAddrInfoConfig.LoadConfig(Data("Lbs", "<Items><!-- x -->" +
                "<Item LbsAddrID=\"5\" Country=\"\" City=\"c\" InteractDropID=\"1\" OccupyRateBase=\"1\" OccupyRate=\"1\"/>" +
                "<Item LbsAddrID=\"6\" Country=\"日本\" City=\"东京\" InteractDropID=\"103\" OccupyRateBase=\"100\" OccupyRate=\"10\"/></Items>"));
            // Only id 6 is listed. The rejected row leaves no trace in either the id list or the
            // name lookup.
            Assert.Equal(new List<int> { 6 }, PtLbsAddrInfoConfig.AddrIDList);
            Assert.Null(PtLbsAddrInfoConfig.GetLBSCityName(5));
        }

        [Fact]
        public void ParkRegionsAnswerByName()
        {
            Fresh(typeof(PtParkRegionInfoConfig));
            PtParkRegionInfoConfig.LoadConfig("DogConfigs/PtParkRegionInfo");
            PtParkRegionInfoConfig.RegionInfo region = null;
            // On a hit, the ref argument receives the region row, whose unlock value for pond is
            // 5.
            Assert.True(PtParkRegionInfoConfig.IsIntheList("pond", ref region));
            Assert.Equal(5, region.unlock);
            // Id 1 gives capture tool item 59001 and, from the same row, its description.
            Assert.Equal(59001, PtParkRegionInfoConfig.GetParkRegionInfo(1).CaptureTools);
            Assert.Equal("草地", PtParkRegionInfoConfig.GetParkRegionInfo(1).Describe);
            Assert.False(PtParkRegionInfoConfig.IsExistParkRegionInfo(3));
        }

        // titles are looked up by their place in the file
        [Fact]
        public void PlayerTitlesAnswerByIndex()
        {
            Fresh(typeof(PlayerTitleInfo));
            PlayerTitleInfo.LoadConfig("DogConfigs/PlayerTitleInfo");
            Assert.Equal(DatonionDogState.Donation_Charm, PlayerTitleInfo.GetPlayerTitleInfo(1).AddType);
            Assert.Equal("魅力达人", PlayerTitleInfo.GetPlayerTitleInfo(1).TitleName);
            // Both 3 and -1 fall outside the rows and give null rather than throwing.
            Assert.Null(PlayerTitleInfo.GetPlayerTitleInfo(3));
            Assert.Null(PlayerTitleInfo.GetPlayerTitleInfo(-1));
        }

        // a pet answers by dog item id and by name, with its tail and eye animations
        [Fact]
        public void PetListAnswersByIdAndName()
        {
            Fresh(typeof(PetListCofig));
            PetListCofig.LoadConfig("DogConfigs/PetList");
            // A lookup by dog item id gives the mesh name.
            Assert.Equal("husky", PetListCofig.GetMeshName(10002));
            // Lookups by name and by id both return a PetInfo, with the tail and eye animation
            // names read from the row.
            Assert.Equal("golden_tail", PetListCofig.GetPetInfo("golden").mTailAnim);
            Assert.Equal("golden", PetListCofig.GetPetInfo(10001).mEyeAnim);
            Assert.False(PetListCofig.GetPetInfo(10003).IsInDogHouse);
            // An unknown id gives an empty string for the name, not null.
            Assert.Equal(string.Empty, PetListCofig.GetPetName(9));
        }

        // a pet id or price that is not a number reads -1; no IsInDogHouse reads true
        [Fact]
        public void PetListDefaultsUnreadableValues()
        {
            Fresh(typeof(PetListCofig));
            // ID is not a number, Money is empty and IsInDogHouse is missing altogether, so all
            // three defaults are exercised at once.
            PetListCofig.LoadConfig(Data("PetList", "<PetList><!-- x --><Pet ID=\"x\" name=\"mutt\" Mesh=\"mutt\" Money=\"\"/></PetList>"));
            PetListCofig.PetInfo mutt = PetListCofig.GetPetInfo("mutt");
            Assert.Equal(-1, mutt.ID);
            Assert.Equal(-1, mutt.Money);
            Assert.True(mutt.IsInDogHouse);
        }
    }
}
