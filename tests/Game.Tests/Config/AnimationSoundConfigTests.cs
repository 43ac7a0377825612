using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/TerritoryDuelRank/Assets/03_AnimationSound/Scripts/Config: AnimationSoundConfig
    public class AnimationSoundConfigTests : ConfigTestBase
    {
        // a clip shared by all dogs takes its sound from its sound prefab; a breed's own sounds are kept by dog name
        [Fact]
        public void AnimationSoundsAreReadFromTheirPrefabs()
        {
            // Without Fresh, a load flag left up by an earlier test would skip the read and keep
            // that test's tables.
            Fresh(typeof(AnimationSoundConfig));
            AnimationSoundConfig.LoadConfig("DogConfigs/AnimationSound");
            // Index 0 is the first shared entry in file order, so reordering the file breaks these
            // checks.
            AnimationSoundConfig.EventInfo bark = AnimationSoundConfig.animAudioSetList[0];
            Assert.Equal("stand_bark", bark.clipName);
            Assert.Equal(0.2f, bark.startTime);
            Assert.NotNull(bark.clip);
            AnimationSoundConfig.DogASInfo howl = AnimationSoundConfig.DogAnimationSoundDict["husky"][0];
            Assert.Equal("stand_howl", howl.clipName);
            Assert.Equal("howl_husky", howl.clip.name);
        }
    }
}
