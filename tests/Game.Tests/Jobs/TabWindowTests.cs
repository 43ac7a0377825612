using System.Linq;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;
using static Game.Tests.Jobs.BootAndLoginTests;

namespace Game.Tests.Jobs
{
    // the L2 windows whose tabs come from DogsGameDefines (the activity window and the mix-up window): each tab
    // tapped in the L2 frame opens the sub-screen of its name
    public class TabWindowTests : GameTest
    {
        readonly UIL2TypeWindow l2;

        public TabWindowTests()
        {
            MyRequestChecker.ClearReq();
            // L2Window comes from BootAndLoginTests through the static import.
            l2 = L2Window();
            Transform tabs = new GameObject("L2Tabs").transform;
            // Seven tabs are more than any window here uses, so TapEachTab can check that the tab
            // after the last page is hidden. A window with more than six pages would overrun this
            // array.
            l2.L2Type_rb = new UIRadioBtn[7];
            for (int i = 0; i < l2.L2Type_rb.Length; i++)
            {
                l2.L2Type_rb[i] = Widget<UIRadioBtn>("Tab" + i, tabs);
            }
        }

        public override void Dispose()
        {
            MyRequestChecker.ClearReq();
            base.Dispose();
        }

        // the window and its sub-screens (plain ones for those not in the scene yet), the window being their parent as in
        // the scene
        static BaseUIContent[] Window<T>(string name, params string[] pages) where T : BaseUIContent
        {
            T window = Widget<T>(name);
            window.gameObject.AddComponent<UIPanel>();
            // The window is its own parent, as its sub-screens' parent is the window.
            window.UIParent = window;
            return pages.Select(page =>
            {
                GameObject made = GameObject.Find(page);
                // A screen the test already made, with its widgets set, is reused rather than
                // replaced by a plain one.
                BaseUIContent screen = made != null ? made.GetComponent<BaseUIContent>() : Widget<BaseUIContent>(page);
                screen.UIParent = window;
                return screen;
            }).ToArray();
        }

        // each tab shown opens its screen alone
        void TapEachTab(BaseUIContent[] pages)
        {
            for (int i = 0; i < pages.Length; i++)
            {
                l2.L2Type_rb[i].Tap();
                // Only the page of the tapped tab is on.
                Assert.Equal(new[] { i }, Enumerable.Range(0, pages.Length).Where(p => pages[p].IsON));
            }
            Assert.True(l2.L2Type_rb[pages.Length].IsHidden());
        }

        // an activity list answered with its one activity: state 0 while it can still be taken
        void ActivityAnswer(byte type, byte state, string endtime, string param)
        {
            PtCntActivityInfo info = new PtCntActivityInfo();
            info.ActivityID = 101;
            info.ActivityName = info.ActivityDescribe = info.CondDescribe = info.AwardDescribe = "";
            info.ActivityStartTime = "";
            info.ActivityEndTime = endtime;
            info.ActiveParam = param;
            info.State = state;
            InStream list = Message(2745);
            list.WriteByte(type);
            list.WriteUShort(1);
            METHODS.PtCntActivityInfo_Write(list, info);
            Receive(list);
        }

        // the activity window asks whether the first recharge is open; without it the first tab is the daily
        // benefit, with it the first recharge: that first page asks for its activity once the window's answer is in
        // and shows its own answer (days signed, time left), and every tab opens its screen
        [Fact]
        public void ActivityWindowOpensItsFirstPageWithItsAnswerWithAndWithoutTheFirstRecharge()
        {
            UIFirstRechangeContent recharge = Widget<UIFirstRechangeContent>("FirstRecharge");
            recharge.ActivityShowText = recharge.BtnShowText = recharge.NoteText = recharge.ActivityTitle = Widget<SpriteText>("Texts");
            recharge.ActivityTime = Widget<SpriteText>("ActivityTime");
            UIBenefitContent benefit = Widget<UIBenefitContent>("Benefit");
            benefit.SignInText = benefit.BtnShowText = Widget<SpriteText>("BenefitTexts");
            benefit.SignNumText = Widget<SpriteText>("SignNumText");
            benefit.SignBtn = Widget<UIStateToggleBtn>("SignBtn");
            BaseUIContent[] pages = Window<UIActivity>("UIActivity", "FirstRecharge", "Benefit", "SendGift", "GiftPackage");
            // GameClock comes from BootAndLoginTests and sets the game time that the recharge
            // countdown is measured against.
            GameClock();

            BaseUIContent.SelectOne("UIActivity", 0);
            // State 1 means the first recharge is not offered, so the window asks for list 3 and
            // the first page is the daily benefit.
            ActivityAnswer(1, 1, "", "");
            Assert.Equal(Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_GetActivityList(3)), Net.Sent.Last());
            ActivityAnswer(3, 0, "", "TotalDays=7;PassDays=2");
            Assert.True(pages[1].IsON);
            Assert.Equal("2 / 7", benefit.SignNumText.Text);
            // Without the first recharge, its page has no tab, so the tabs start at the benefit.
            TapEachTab(pages.Skip(1).ToArray());

            BaseUIContent.SelectOne("UIActivity", 0);
            string list1 = Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_GetActivityList(1));
            Assert.Equal(list1, Net.Sent.Last());
            // Counted after the window's own request, so that only the page's request shows below.
            int sent = Net.Sent.Count;
            ActivityAnswer(1, 0, "2026-12-10 14:00:30", "");
            // The window's answer makes the first-recharge page ask for list 1 once more, and
            // nothing else.
            Assert.Equal(new[] { list1 }, Net.Sent.Skip(sent));
            // This is the page's own answer, which it draws from.
            ActivityAnswer(1, 0, "2026-12-10 14:00:30", "");
            PlayerLoop.RunFrame(0.02f);
            Assert.True(pages[0].IsON);
            // The end time is two hours and thirty seconds ahead, shown as time left from the
            // hours.
            Assert.StartsWith("2:00:", recharge.ActivityTime.Text);
            TapEachTab(pages);
        }

        // the mix-up window's four tabs open the dog change, star card, inherit and star dog screens
        [Fact]
        public void MixUpTabsOpenTheirScreens()
        {
            BaseUIContent[] pages = Window<UIMixUp>("UIMixUp", "DogChange", "StarCard", "DogsInherit", "StarDog");
            PlayerLoop.RunFrame(0.02f);

            BaseUIContent.SelectOne("UIMixUp", 0);
            Assert.True(pages[0].IsON);
            TapEachTab(pages);
        }
    }
}
