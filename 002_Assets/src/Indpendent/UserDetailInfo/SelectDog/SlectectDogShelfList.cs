/*
 * Shelf list whose items are UIDogSlectectItem rows showing DogSelectInfo data.
 */
using UnityEngine;
using protocol;

public class SlectectDogShelfList : BaseMyShelfList<UIDogSlectectItem, DogSelectInfo>
{
}
