/*
 * Data holder for one clan ranking row: a PtGuildInfo plus chair fields.
 */
using protocol;

public class MyClanInfo {

    public string Clanchairicon;
    public byte Clanchairgender;
    public byte Level;
    public PtGuildInfo Guildinfo;
}
