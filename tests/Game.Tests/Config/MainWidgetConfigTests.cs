using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/Scripts/Main/Widget: StateAIConfig
    public class MainWidgetConfigTests : ConfigTestBase
    {
        // a free state may be chosen for random idling, except the move states; furniture states are apart
        [Fact]
        public void StateAIKnowsFreeAndFurnitureStates()
        {
            // Fresh comes before each LoadConfig so these asserts read only the file loaded here.
            Fresh(typeof(StateAIConfig));
            StateAIConfig.LoadConfig("DogConfigs/StateAI");
            Assert.True(StateAIConfig.IsFree("sit"));
            Assert.False(StateAIConfig.IsFree("Move"));
            // sofasit is not a move state yet is still not free, because furniture states are kept
            // apart from the free ones.
            Assert.False(StateAIConfig.IsFree("sofasit"));
            Assert.True(StateAIConfig.IsFurniInter("sofasit"));
        }
    }
}
