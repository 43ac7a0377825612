using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/Script/Scripts/Config: AnimConfig
    public class ScriptConfigTests : ConfigTestBase
    {
        // a character's animation set answers clips and events by name in any case; a file is read once
        [Fact]
        public void AnimationSetAnswersClipsAndEvents()
        {
            Fresh(typeof(AnimConfig));
            AnimConfig.AnimSetData set = AnimConfig.LoadConfig("DogConfigs/Anim");
            Assert.Same(set, AnimConfig.LoadConfig("DogConfigs/Anim"));
            Assert.Equal(70, AnimConfig.GetEventData(0, "Stand_Walk", "FootStep").startFrame);
            Assert.True(AnimConfig.GetAnimData(0, "stand_idle").loop);
            // Part animations come back as a non-generic list, so they are compared as an object
            // array.
            Assert.Equal(new object[] { "head_shake" }, AnimConfig.GetPartAnimList(0, "head").ToArray());
            // An unknown clip answers null rather than throwing.
            Assert.Null(AnimConfig.GetAnimData(0, "fly"));
        }
    }
}
