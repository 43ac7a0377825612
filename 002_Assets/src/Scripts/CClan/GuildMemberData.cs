/// <summary>
/// Pairs one guild member's PtGuildMemberInfo record with a PtSpointContributeInfo record so both
/// travel together as one object.
/// </summary>
public class GuildMemberData
{
	public protocol.PtGuildMemberInfo  guildMemberInfo;
	public protocol.PtSpointContributeInfo spointContributeInfo;
	public GuildMemberData(	protocol.PtGuildMemberInfo  guildMemberInfo , protocol.PtSpointContributeInfo spointContributeInfo)
	{
		this.guildMemberInfo = guildMemberInfo;
		this.spointContributeInfo = spointContributeInfo ;
	}
}
