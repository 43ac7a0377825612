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
}
