/// <summary>
/// Response data holding a request mood, page counters, session id and surface point item.
/// </summary>
public class ClientNetApplyDataInfo:BackInfo
{
	public long request_mood;
	
	public  int cur_read_page;
	
	public  int total_page;
	
	public int cursessionid;

	
	public  int surface_point_item;	
}
