using UnityEngine;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/e_h/Scripts/Config: ActionConfig, AvatarAdjustConfig
    public class EhConfigTests : ConfigTestBase
    {
        // an action answers by id and name: random follow-ups, the state after it, look-at (true when not given), events
        [Fact]
        public void ActionsAnswerByIdAndName()
        {
            Fresh(typeof(ActionConfig));
            ActionConfig.LoadConfig("DogConfigs/Action");
            ActionConfig.ActionData sit = ActionConfig.GetActionDataByID(1);
            // The follow-ups are compared as objects, so they must be boxed ints: a long or string
            // 2 would not be equal.
            Assert.Equal(new object[] { 2, 3 }, sit.randomAction.ToArray());
            Assert.Equal(ActionConfig._ACTIONPRIORITY.MEDIUM, sit.actionPriority);
            // Action 2 leaves the dog lying.
            Assert.Equal(ActionConfig._ACTIONSTATE.LIE, ActionConfig.GetActionAfterState(2));
            Assert.False(ActionConfig.IsAnimNeedLookAt("liedown"));
            Assert.True(ActionConfig.IsAnimNeedLookAt("headshake"));
            Assert.Equal(ActionConfig._ACTIONTYPE.HEAD, ActionConfig.GetActionDataByName("headshake").actionType);
            Assert.Single(ActionConfig.GetSoundEvent("sit"));
            // Particle events come back as the base type; offset is the place relative to the dog.
            Assert.Equal(new Vector3(0f, 0.2f, 0f), ((ActionConfig.EventParticle)ActionConfig.GetParticleEvent("liedown")[0]).offset);
            Assert.Equal("lie", ActionConfig.GetActionStateByAnimName("liedown"));
        }

        // a cloth's offset on a breed, with the dog parts it hides (none when not given)
        [Fact]
        public void AvatarAdjustAnswersByBreedAndCloth()
        {
            Fresh(typeof(AvatarAdjustConfig));
            // This loader's method is LoadingConfig, not LoadConfig.
            AvatarAdjustConfig.LoadingConfig("DogConfigs/AvatarAdjust");
            // The breed id comes first, then the cloth id.
            Assert.Equal(new[] { "chest" }, AvatarAdjustConfig.GetAvatarAdjustInfo(10001, 21002).cutpartlist);
            // A cloth that names no parts gives an empty list, not null.
            Assert.Empty(AvatarAdjustConfig.GetAvatarAdjustInfo(10001, 21001).cutpartlist);
            Assert.Equal(new Vector3(0f, 0.18f, 0.03f), AvatarAdjustConfig.GetAvatarAdjustInfo(10002, 21001).Position);
        }

        // every breed of the shipped dogs can put on every shipped cloth: AlterAvatar looks each pair up unchecked
        [Fact]
        public void EveryShippedBreedHasAnAdjustForEveryShippedCloth()
        {
            // All three are reset together because the check joins their tables; DogsInfoConfig
            // and GoodsManager are reached through instance, which Fresh drops.
            Fresh(typeof(AvatarAdjustConfig), typeof(DogsInfoConfig), typeof(GoodsManager));
            AvatarAdjustConfig.LoadingConfig("DogConfigs/AvatarAdjust");
            DogsInfoConfig.instance.LoadConfig("DogConfigs/PtDogInfo");
            GoodsManager.instance.LoadFromXml("DogConfigs/PtGoodsInfo");
            // Without this, an empty cloth table would let the loops below pass without checking
            // anything.
            Assert.NotEmpty(GoodsManager.instance.Cloth_dictList);
            foreach (int dog in DogsInfoConfig.instance.DogDict.Keys)
            {
                foreach (int cloth in GoodsManager.instance.Cloth_dictList.Keys)
                {
                    Assert.NotNull(AvatarAdjustConfig.GetAvatarAdjustInfo(dog, cloth));
                }
            }
        }
    }
}
