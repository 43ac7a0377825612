using System.Globalization;
using UnityEngine;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/newWork/Dog: PetInfoConfig
    public class DogConfigTests : ConfigTestBase
    {
        // each pet's item places: position, rotation from degrees, locked to the bone or not
        [Fact]
        public void PetItemPlacesAreRead()
        {
            Fresh(typeof(PetInfoConfig));
            PetInfoConfig.LoadConfig("DogConfigs/PetInfo");
            PetInfoConfig.ItemData collar = PetInfoConfig.petInfoList[0].petInfo[1];
            Assert.Equal("golden", PetInfoConfig.petInfoList[0].mName);
            Assert.Equal(new Vector3(0f, 0.08f, 0.1f), collar.position);
            // Only x is compared, to 4 decimals, because a rotation built from degrees need not
            // match bit for bit.
            Assert.Equal(Quaternion.Euler(new Vector3(90f, 0f, 0f)).x, collar.rotation.x, 4);
            Assert.False(collar.lockBone);
            // The second pet has one place only.
            Assert.Single(PetInfoConfig.petInfoList[1].petInfo);

            // on a device with a decimal comma the dotted places read the same
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes 0.08 as 0,08, so reading the file with the current culture would give
            // other numbers or fail.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The first load left the flag up; without Fresh, LoadConfig would skip reading
                // and the culture would never be tried.
                Fresh(typeof(PetInfoConfig));
                PetInfoConfig.LoadConfig("DogConfigs/PetInfo");
                Assert.Equal(new Vector3(0f, 0.08f, 0.1f), PetInfoConfig.petInfoList[0].petInfo[1].position);
            }
            finally
            {
                // Put back in finally, so a failed assert cannot leave later tests in German
                // number format.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
