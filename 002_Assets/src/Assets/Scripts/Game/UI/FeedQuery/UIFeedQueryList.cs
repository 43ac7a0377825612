/*
 * Shelf list binding UIFeedQueryItem rows to FeedQueryShowInfo entries, adding nothing further.
 */
using UnityEngine;

public class UIFeedQueryList : BaseMyShelfList<UIFeedQueryItem, FeedQueryShowInfo> {

}
