/*
 * Holds one photo entry's id, name, path, sprite list, size, set type, UI state and gender, all
 * set through a single constructor.
 */
using UnityEngine;
using System.Collections.Generic;


public class Photo_Data
{
	public int id;
	public string name;
	public string path;
	public List<SimpleSprite> ss;
	public int size_w;
	public int size_h;
	public int set_type;
	public string ui_state;
	public byte gender;
	
	public Photo_Data(int p_id, string p_name, string p_path, List<SimpleSprite> p_ss, int p_w, int p_h, int p_set_type, string p_ui_state, byte p_gender) {		
		id = p_id;
		name = p_name;
		path = p_path;
		ss = p_ss;
		size_w = p_w;
		size_h = p_h;
		set_type = p_set_type;
		ui_state = p_ui_state;
		gender = p_gender;
	}
}
