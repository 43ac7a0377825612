/// <summary>
/// Flattens an occupation list into display rows: each guild becomes a row with IsClan true,
/// followed by one row per member in MemberList order. The Text fields change meaning with IsClan.
/// Guild rows hold level, contribution and name in Text1 to Text3; member rows hold role name, an
/// empty string and contribution. Text4 always holds the rank framed by the ordinal strings.
/// Example: guild A with three members and guild B with one give six rows: A, its three members, B,
/// its member.
/// </summary>
public class FeedQueryShowInfo {

    public bool IsClan;
    public string Icon;
    public string Text1;
    public string Text2;
    public string Text3;
    public string Text4;
    public int ID;
    public byte Gender;
    public byte Lev;

    /// <summary>  占领公会列表: 每个公会一行, 后面是它的成员 </summary>
    public static System.Collections.Generic.List<FeedQueryShowInfo> GetQueryShowInfoList(protocol.PtSpointOccupyGuildList guildlist) {
        System.Collections.Generic.List<FeedQueryShowInfo> list = new System.Collections.Generic.List<FeedQueryShowInfo>();
        foreach (protocol.PtSpointOccupyGuildInfo guild in guildlist) {
            FeedQueryShowInfo clan = new FeedQueryShowInfo();
            clan.IsClan = true;
            clan.ID = guild.GuildID;
            clan.Lev = guild.C_GuildLevel;
            clan.Text1 = guild.C_GuildLevel.ToString();
            clan.Text2 = guild.Contribution.ToString();
            clan.Text3 = guild.GuildName;
            clan.Text4 = DogsGameDefines.the_show_text + guild.RankOrd + DogsGameDefines.the_orders_show_text;
            list.Add(clan);
            foreach (protocol.PtSpointOccupyGuildMemberInfo member in guild.MemberList) {
                FeedQueryShowInfo info = new FeedQueryShowInfo();
                info.IsClan = false;
                info.ID = member.UserID;
                info.Icon = member.C_Icon;
                info.Gender = member.C_Gender;
                info.Lev = member.C_Level;
                info.Text1 = member.RoleName;
                info.Text2 = string.Empty;
                info.Text3 = member.Contribution.ToString();
                info.Text4 = DogsGameDefines.the_show_text + member.RankOrd + DogsGameDefines.the_orders_show_text;
                list.Add(info);
            }
        }
        return list;
    }
}
