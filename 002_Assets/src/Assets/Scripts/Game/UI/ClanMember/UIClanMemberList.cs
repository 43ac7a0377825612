/*
 * Shelf list binding UIClanMemberItem rows to GuildMemberData entries, adding nothing further.
 */
using UnityEngine;

public class UIClanMemberList : BaseMyShelfList<UIClanMemberItem, GuildMemberData> {

}
