using System;
using System.Collections.Generic;
using System.IO;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // the screens' base UIBase (Start -> Init, buttons wired by name) and the paged shelf lists (BaseMyShelfList)
    public class UITests : SceneTest
    {

        // the park's "ChangeSceneWindow" with its "GoHomeBtn", and the park screen on the UI container
        static UIButton ParkScene(out UIPark park)
        {
            GameObject window = new GameObject("ChangeSceneWindow");
            window.AddComponent<UIPanel>();
            // Init finds the button only by these two names, the window's and its own.
            UIButton gohome = Widget<UIButton>("GoHomeBtn", window.transform);
            park = new GameObject("UI Container").AddComponent<UIPark>();
            return gohome;
        }

        [Fact]
        public void StartRunsTheScreensInitWhichWiresItsButtons()
        {
            UIPark park;
            UIButton gohome = ParkScene(out park);
            // Nothing is wired before the first frame runs Start.
            Assert.Null(gohome.scriptWithMethodToInvoke);

            PlayerLoop.RunFrame(0.02f);

            Assert.Same(park, gohome.scriptWithMethodToInvoke);
            Assert.Equal("GoHomeFunction", gohome.methodToInvoke);
        }

        [Fact]
        public void ButtonNotInTheSceneIsLeftAlone()
        {
            GameObject window = new GameObject("ChangeSceneWindow");
            UIButton other = Widget<UIButton>("OtherBtn", window.transform);
            new GameObject("UI Container").AddComponent<UIPark>();

            PlayerLoop.RunFrame(0.02f);

            // A button whose name Init does not know is left untouched.
            Assert.Null(other.scriptWithMethodToInvoke);
            Assert.Equal("", other.methodToInvoke);
        }

        [Fact]
        public void FindPanelReturnsNullWhenTheSceneLacksIt()
        {
            UIPark park = new GameObject("UI Container").AddComponent<UIPark>();
            GameObject window = new GameObject("Photo Window");
            UIPanel panel = window.AddComponent<UIPanel>();

            // An absent panel gives null rather than throwing.
            Assert.Null(park.FindPanel("Login Window"));
            UIBase.Panel found = park.FindPanel("Photo Window");
            Assert.Same(window, found.gameObject);
            Assert.Same(panel, found.uiPanelBase);
            Assert.Equal("Photo Window", found.panelName);
        }

        [Fact]
        public void TappingTheWiredButtonCallsTheScreensMethod()
        {
            // GoHomeFunction works on both cameras, so they must exist under these names.
            Camera main = new GameObject("Main Camera").AddComponent<Camera>();
            Camera ezgui = new GameObject("EZGUI_Camera").AddComponent<Camera>();
            GameObject game = new GameObject("GameMain");
            game.AddComponent<GameData>();
            LoadingLevelControl loading = game.AddComponent<LoadingLevelControl>();
            game.AddComponent<newGameMain>();
            UIPark park;
            UIButton gohome = ParkScene(out park);
            PlayerLoop.RunFrame(0.02f);

            gohome.Tap();

            // GoHomeFunction: the park's cameras switched to the loading view, and the way home started
            Assert.Equal(1f, main.depth);
            Assert.True(ezgui.orthographic);
            Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);
            // Checked right after the tap, with no frame run, so the loading has already begun.
            Assert.Equal(LoadingLevelControl.SCENE_LOAD_STATE.LoadingLevel, loading.Load_State);
        }

        // a rank item (feed rank, clan trophy) as its prefab holds it: the rank texts, icon and view button that both
        // rank items hold under the same names
        internal static TItem RankItem<TItem>(string name) where TItem : MonoBehaviour
        {
            TItem item = Widget<TItem>(name);
            // dynamic lets one helper set the same-named fields on either item type; a missing
            // field throws at run time.
            dynamic parts = item;
            parts.rank_tx1 = Widget<SpriteText>("rank_tx1", item.transform);
            parts.rank_tx2 = Widget<SpriteText>("rank_tx2", item.transform);
            parts.rank_tx3 = Widget<SpriteText>("rank_tx3", item.transform);
            parts.rank_tx4 = Widget<SpriteText>("rank_tx4", item.transform);
            parts.ranking_icon = Widget<UIStateToggleBtn>("ranking_icon", item.transform);
            parts.ImageViewInfo = Widget<UIButton>("ImageViewInfo", item.transform);
            return item;
        }

        // a feed-rank list as its prefab holds it, with its rank item
        static UIFeedRankList FeedRankList()
        {
            return Jobs.ClanTests.ShelfList<UIFeedRankList, UIFeedRankItem, PtSpointVieInfo>(
                RankItem<UIFeedRankItem>("FeedRankItem"));
        }

        static List<PtSpointVieInfo> Guilds(int count)
        {
            List<PtSpointVieInfo> guilds = new List<PtSpointVieInfo>();
            for (int i = 0; i < count; i++)
            {
                PtSpointVieInfo info = new PtSpointVieInfo();
                info.C_GuildName = "guild" + i;
                // Contributions fall with the index: guild0 has 100, guild24 has 76.
                info.Contribution = 100 - i;
                info.C_GuildLevel = 3;
                guilds.Add(info);
            }
            return guilds;
        }

        // the guild names shown by the items on the list's shelves, in order
        static List<string> Shown(UIFeedRankList list)
        {
            List<string> names = new List<string>();
            UIScrollList mover = list.MyShelfList.Mover_List;
            for (int i = 0; i < mover.Count; i++)
            {
                UIFeedRankItem item = mover.GetItem(i).gameObject.GetComponentInChildren<UIFeedRankItem>();
                // Each item must show its own row's contribution in rank_tx3, so items and data
                // stay paired.
                Assert.Equal(item.ShowData.Contribution.ToString(), item.rank_tx3.Text);
                names.Add(item.rank_tx1.Text);
            }
            return names;
        }

        [Fact]
        public void ShelfListShowsTheNewPageInPlaceOfTheOldAfterPullRefresh()
        {
            UIFeedRankList list = FeedRankList();
            PlayerLoop.RunFrame(0.02f);

            // UIFeedRank: a local list (no page count) shows all its rows
            list.SetListData(Guilds(25), 0);
            list.PullRefreshForOpen(null);
            List<string> shown = Shown(list);
            Assert.Equal(25, shown.Count);
            Assert.Equal("guild0", shown[0]);
            Assert.Equal("guild24", shown[24]);

            // UIClanRank.ShowRankList: the next page's data, then PullRefresh; no shelf of the old page stays
            list.SetListData(Guilds(5), 4);
            list.PullRefresh();
            Assert.Equal(new[] { "guild0", "guild1", "guild2", "guild3", "guild4" }, Shown(list));
        }

        [Fact]
        public void ShelfListOfServerPageShowsAllItsRows()
        {
            UIFeedRankList list = FeedRankList();
            PlayerLoop.RunFrame(0.02f);

            // a total page count from the server: the data is the current page, whatever its length
            list.SetListData(Guilds(12), 4);
            list.PullRefreshForOpen(null);

            Assert.Equal(12, Shown(list).Count);
        }

        [Fact]
        public void ShelfListOfEmptyDataShowsNoShelfAndClearShelfEmptiesIt()
        {
            UIFeedRankList list = FeedRankList();
            PlayerLoop.RunFrame(0.02f);

            list.SetListData(new List<PtSpointVieInfo>(), 0);
            list.PullRefreshForOpen(null);
            Assert.Equal(0, list.MyShelfList.Mover_List.Count);

            list.SetListData(Guilds(3), 0);
            // ClearShelf puts the page back to 1 but keeps the data, so PullRefresh shows the 3
            // rows again.
            list.ShelfPage = 2;
            list.ClearShelf();
            Assert.Equal(1, list.ShelfPage);
            list.PullRefresh();
            Assert.Equal(3, list.MyShelfList.Mover_List.Count);
            list.ClearShelf();
            Assert.Equal(0, list.MyShelfList.Mover_List.Count);
        }
    }
}
