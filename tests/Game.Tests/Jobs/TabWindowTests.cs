using System.Linq;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;
using static Game.Tests.Jobs.BootAndLoginTests;

namespace Game.Tests.Jobs
{
    // the L2 windows whose tabs come from DogsGameDefines (M the activity window, G1 the mix-up window): each tab
    // tapped in the L2 frame opens the sub-screen of its name
    public class TabWindowTests : GameTest
    {
        readonly UIL2TypeWindow l2;

        public TabWindowTests()
        {
            MyRequestChecker.ClearReq();
            l2 = L2Window();
            Transform tabs = new GameObject("L2Tabs").transform;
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

        // the window and its sub-screens, the window being their parent as in the scene
        static BaseUIContent[] Window<T>(string name, params string[] pages) where T : BaseUIContent
        {
            T window = Widget<T>(name);
            window.gameObject.AddComponent<UIPanel>();
            window.UIParent = window;
            return pages.Select(page =>
            {
                BaseUIContent screen = Widget<BaseUIContent>(page);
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
                Assert.Equal(new[] { i }, Enumerable.Range(0, pages.Length).Where(p => pages[p].IsON));
            }
            Assert.True(l2.L2Type_rb[pages.Length].IsHidden());
        }

        // the first-recharge activity (list 1) answered: state 0 while it can still be taken
        void FirstRechargeAnswer(byte state)
        {
            PtCntActivityInfo info = new PtCntActivityInfo();
            info.ActivityID = 101;
            info.ActivityName = info.ActivityDescribe = info.CondDescribe = info.ActiveParam = info.AwardDescribe = "";
            info.ActivityStartTime = info.ActivityEndTime = "";
            info.State = state;
            InStream list = Message(2745);
            list.WriteByte(1);
            list.WriteUShort(1);
            METHODS.PtCntActivityInfo_Write(list, info);
            Receive(list);
        }

        // M: the activity window asks whether the first recharge is open; with it the first tab is the first recharge,
        // without it the daily benefit, and every tab opens its screen
        [Fact]
        public void ActivityTabsOpenTheirScreensWithAndWithoutTheFirstRecharge()
        {
            BaseUIContent[] pages = Window<UIActivity>("UIActivity", "FirstRecharge", "Benefit", "SendGift", "GiftPackage");
            PlayerLoop.RunFrame(0.02f);

            BaseUIContent.SelectOne("UIActivity", 0);
            Assert.Equal(Hex(protocol.MallProto.ClientCallback.SendCallback.C2LS_GetActivityList(1)), Net.Sent.Last());
            FirstRechargeAnswer(0);
            Assert.True(pages[0].IsON);
            TapEachTab(pages);

            BaseUIContent.SelectOne("UIActivity", 0);
            FirstRechargeAnswer(1);
            Assert.True(pages[1].IsON);
            TapEachTab(pages.Skip(1).ToArray());
        }

        // G1: the mix-up window's four tabs open the dog change, star card, inherit and star dog screens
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
