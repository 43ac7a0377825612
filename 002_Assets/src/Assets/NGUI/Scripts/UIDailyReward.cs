/*
 * Shows a daily login reward panel that marks which days were collected and closes itself when the
 * reward is collected. ShowDay(int) stores the day count and shows the house's protect window.
 * After Start sets the show flag, LateUpdate checks every few frames and builds the panel once
 * through ShowDay(). Collecting shows an award note if GameData holds a reward id, then hides the
 * protect window and destroys this object, clearing the static instance.
 */
using UnityEngine;

public class UIDailyReward : BaseUIContent 
{
    private static UIDailyReward sInstance = null;
    /// <summary>
    /// Returns the cached instance, or else finds a GameObject named "UIDailyReward"; returns null
    /// when neither exists.
    /// </summary>
    public static UIDailyReward instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("UIDailyReward");
                if (obj != null)
                {
                    sInstance = obj.GetComponent<UIDailyReward>();
                }
            }
            return sInstance;
        }
    }

    public UIButton CollectBtn;
    public UnityEngine.Object dailyreward_roll;

    public SpriteText Title;
    public UIScrollList DailyRewardList;
    protected override void Start()
    {
        base.Start();
        IsShowFlag = true;
    }

    protected override void Awake()
    {
        sInstance = this;
        base.Awake(); 
    }

    private bool IsShowFlag = false;
    byte frame_count = 0;

    void LateUpdate()
    {
        // frame_count is post-incremented, so the test passes only when the value before the
        // increment is 5, which is about every sixth frame.
        if (frame_count++ > (byte)4)
        {
            frame_count = 0;
            // ShowDay() clears IsShowFlag, so the panel is built only once; while reward_days is 0
            // it keeps waiting.
            if (IsShowFlag)
            {
                if (reward_days > 0)
                    ShowDay();
            }
        }
    }

    public override void Show(object mood)
    {
        base.Show(mood);
    }

    public void CloseDay()
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ProtectWindowShow(false);
        }
        ClearLoginReward();
    }

    int reward_days = 0;
    public void ShowDay(int days)
    {
        reward_days = days;
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ProtectWindowShow(true);
        }
    }

    public void ShowDay()
    {
        IsShowFlag = false;
        Show(null);
        this.transform.localPosition = new Vector3(0, 0, -80);

        // Counts above 5 are capped, so 8 days marks the first five rows and puts the roll marker
        // on index 4.
        if (reward_days >= 5)
        {
            reward_days = 5;
        }
        Title.Text = DogsGameDefines.UIDailyWishTitile;
        CollectBtn.Text = DogsGameDefines.CollectShowText;
        CollectBtn.scriptWithMethodToInvoke = this;
        CollectBtn.methodToInvoke = "OnClick";
        for (int i = 0; i < DailyRewardList.Count; i++)
        {
            IUIListObject item = DailyRewardList.GetItem(i);
            if (item == null)
                continue;

            // Rows at or past reward_days hide their check mark, and earlier rows hide their
            // chance mark, by pushing that child far back along z.
            if (i >= reward_days)
            {
                item.transform.FindChild("Login Reward Check").localPosition = new Vector3(0, 0, -1000);
            }
            else
            {
                item.transform.FindChild("Login Reward Chance").localPosition = new Vector3(0, 0, -1000);

            }
            // The roll effect goes only on the last collected row, for example index 2 when
            // reward_days is 3.
            if (i == reward_days - 1)
            {
                GameObject obj = (GameObject)Instantiate(dailyreward_roll);
                obj.transform.parent = item.transform;
                obj.transform.gameObject.layer = 8;
                obj.transform.localPosition = new Vector3(-10, 0, -3);
            }
            // Rows 0 to 3 show consecutive days 1 to 4; every later row shows the "4 days, more
            // than" text.
            if (i < 4)
            {
                item.Text = DogsGameDefines.Continous_word_show_text + (1 + i) + DogsGameDefines.Attribute_Days_SHOW_Text;
            }
            else
            {
                item.Text = 4 + DogsGameDefines.Attribute_Days_SHOW_Text + DogsGameDefines.MoreThan_show_text;
            }
        }
    }
    public void OnClick(UIButton btn)
    {
        if (GameData.instance.dailyrewardid > 0)
        {
            MyExceptionManager.instance.ShowAwardNote(GameData.instance.dailyrewardid, GameData.instance.dailyrewardnum);
        }
        CloseDay();
    }

    void ClearLoginReward()
    {
        if (gameObject != null)
        {
            // The panel is destroyed at once, and sInstance is reset so the getter searches again.
            Object.DestroyImmediate(gameObject);
            sInstance = null;
        }
    }
}
