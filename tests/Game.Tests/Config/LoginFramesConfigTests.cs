using UnityEngine;
using Xunit;

namespace Game.Tests.Config
{
    // 002_Assets/src/Assets/NewCodes/LoginFrames: UIUserAgreement
    public class LoginFramesConfigTests : ConfigTestBase
    {
        // the login screen's agreement window shows the user agreement in the player's language, or the privacy policy
        [Fact]
        public void AgreementWindowShowsItsText()
        {
            GameObject window = new GameObject("UIUserAgreeMent");
            UIUserAgreement agreement = window.AddComponent<UIUserAgreement>();
            agreement.AgreementText = new GameObject("AgreementText").AddComponent<SpriteText>();
            agreement.NoteScroller = new GameObject("NoteScroller").AddComponent<UIScrollList>();
            // "User" shows the user agreement and "Privacy" the privacy policy.
            agreement.Show("User");
            // This text depends on the language at the test's start; the base puts LanguageSign
            // back after every test.
            Assert.Equal("用户协议：使用本游戏即表示您同意遵守本协议的全部条款。", agreement.AgreementText.Text);
            agreement.Show("Privacy");
            Assert.StartsWith("Privacy policy:", agreement.AgreementText.Text);
        }
    }
}
